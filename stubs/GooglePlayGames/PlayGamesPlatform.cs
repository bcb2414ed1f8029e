// Stand-in for the Play Games plug-in: Play Games can't be had here. The platform hands sign-in and
// the leaderboard on to the client that the plug-in's own PlayGamesClientFactory makes.
using System;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		readonly IPlayGamesClient client;

		PlayGamesPlatform (IPlayGamesClient client)
		{
			this.client = client;
		}

		/// <summary>
		/// Makes Play Games the platform that UnityEngine.Social hands on to.
		/// </summary>
		public static void Activate ()
		{
			Social.Active = new PlayGamesPlatform (PlayGamesClientFactory.GetPlatformPlayGamesClient (PlayGamesClientConfiguration.DefaultConfiguration));
		}

		public ILocalUser localUser {
			get {
				return this;
			}
		}

		public void Authenticate (Action<bool> callback)
		{
			client.Authenticate (callback);
		}

		public void ReportScore (long score, string board, Action<bool> callback)
		{
			client.ReportScore (score, board, callback);
		}

		public void ShowLeaderboardUI ()
		{
			client.ShowLeaderboardUI ();
		}
	}
}
