// Stand-in for the Play Games plug-in's device client: it signs in a local player and keeps each
// leaderboard's best score on this machine.
using System;
using System.Collections.Generic;
using GooglePlayGames.Android;
using GooglePlayGames.BasicApi;
using UnityEngine;

namespace GooglePlayGames.Native
{
	public class NativeClient : IPlayGamesClient
	{
		readonly Dictionary<string, long> boards = new Dictionary<string, long> ();
		bool signedIn;

		public NativeClient (PlayGamesClientConfiguration config, AndroidClient platform)
		{
		}

		public void Authenticate (Action<bool> callback)
		{
			signedIn = true;
			Debug.Log ("Signed in as the local player");
			callback (true);
		}

		public void ReportScore (long score, string board, Action<bool> callback)
		{
			if (signedIn && (!boards.ContainsKey (board) || boards[board] < score)) {
				boards[board] = score;
			}
			callback (signedIn);
		}

		public void ShowLeaderboardUI ()
		{
			foreach (KeyValuePair<string, long> board in boards) {
				Debug.Log ("Leaderboard " + board.Key + ": best score " + board.Value);
			}
		}
	}
}

namespace GooglePlayGames.Android
{
	/// <summary>
	/// The platform handle that the factory passes to the client.
	/// </summary>
	public class AndroidClient
	{
	}
}
