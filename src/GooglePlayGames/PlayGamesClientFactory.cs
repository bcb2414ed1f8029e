/*
 * Picks the Play Games client: inside the editor it returns a DummyClient and ignores the
 * configuration, and elsewhere it returns a NativeClient built from the configuration and an
 * AndroidClient.
 */
namespace GooglePlayGames
{
    using GooglePlayGames.Android;
    using GooglePlayGames.BasicApi;
    using GooglePlayGames.Native;
    using GooglePlayGames.OurUtils;
    using UnityEngine;

    /// <summary>
    /// Creates objects to implement API interface.
    /// </summary>
    class PlayGamesClientFactory
    {


        internal static GooglePlayGames.BasicApi.IPlayGamesClient
            GetPlatformPlayGamesClient(
                GooglePlayGames.BasicApi.PlayGamesClientConfiguration config)
        {
            if (Application.isEditor)
            {
                GooglePlayGames.OurUtils.Logger.d("Creating IPlayGamesClient in editor, using DummyClient.");
                return new DummyClient();
            }

            GooglePlayGames.OurUtils.Logger.d("Creating Android IPlayGamesClient Client");
            // Every non-editor platform reaches this line, so the configuration is used only here.
            return new NativeClient(config, new AndroidClient());
        }
    }
}
