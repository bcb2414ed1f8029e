// Stand-in for the Play Games plug-in: the client interface, its configuration and the client that
// signs nobody in.
using System;
using UnityEngine;

namespace GooglePlayGames.BasicApi
{
	public interface IPlayGamesClient
	{
		void Authenticate (Action<bool> callback);

		void ReportScore (long score, string board, Action<bool> callback);

		void ShowLeaderboardUI ();
	}

	public class PlayGamesClientConfiguration
	{
		public static readonly PlayGamesClientConfiguration DefaultConfiguration = new PlayGamesClientConfiguration ();
	}

	public class DummyClient : IPlayGamesClient
	{
		public void Authenticate (Action<bool> callback)
		{
			callback (false);
		}

		public void ReportScore (long score, string board, Action<bool> callback)
		{
			callback (false);
		}

		public void ShowLeaderboardUI ()
		{
			Debug.Log ("No leaderboard: nobody is signed in");
		}
	}
}

namespace GooglePlayGames.OurUtils
{
	public static class Logger
	{
		public static void d (string message)
		{
			// This stub logs every message, while the plug-in's logger writes debug messages only
			// when its debug logging is on.
			Debug.Log (message);
		}
	}
}
