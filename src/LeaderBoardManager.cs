/*
 * Lazily creates one shared instance, activating Play Games on first access, and reports the
 * stored high score. DoLeaderboard signs the user in. ReportScoreToLeaderboard then signs in
 * again, and ReportScore posts the score and opens the leaderboard UI.
 */
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;

public class LeaderBoardManager {
	private static LeaderBoardManager leaderboard;
	private const string LEADERBOARD_ID = "YOUR_LEADERBOARD_ID";
	private static Action<bool> ou;
	public static LeaderBoardManager Instance {
		get {
			if (leaderboard == null) {

				GooglePlayGames.PlayGamesPlatform.Activate();
				leaderboard = new LeaderBoardManager ();

			}
			return leaderboard;
		}
	}



	public void DoLeaderboard(){
		
		// authenticate user:
		Social.localUser.Authenticate(ProcessAuthentication);
		
	}

	void ProcessAuthentication (bool success) {
		if (success) {
			Debug.Log ("Authentication successful");
			ReportScoreToLeaderboard();
		}
		else
			Debug.Log ("Failed to authenticate");
	}

	public void ReportScoreToLeaderboard (){
		Social.localUser.Authenticate(ReportScore);   
	}
	
	void ReportScore (bool success) {
		if (success) {
			Debug.Log ("Authentication successful");
		
			// The result callback only logs, so a failed report changes nothing else.
			Social.ReportScore(ScoreManager.GetScoreManagerInstance.HighScore, LEADERBOARD_ID, delegate(bool result) {
				if (result)
					Debug.Log("Successfully reported Score"+ScoreManager.GetScoreManagerInstance.HighScore);
				else
					Debug.Log("Failed to report Score");
			});
			// The leaderboard UI opens right after the report call, without waiting for the result
			// callback.
			Social.ShowLeaderboardUI(); 
		}
		else
			Debug.Log ("Failed to authenticate");
	}
}
