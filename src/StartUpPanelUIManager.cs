using UnityEngine;

/// <summary>
/// The start-up panel: starts a round on the course already laid, or opens the leaderboard.
/// </summary>
public class StartUpPanelUIManager : MonoBehaviour {

	/// <summary>
	/// Raises the play button click event.
	/// </summary>
	public void OnPlayButtonClick ()
	{
		AudioManager.GetAudioManagerInstance.OnButtonClickSound ();
		UiManager.GetUiManagerInstance.IsEnableStartUpPanel = false;
		GameManager.GetGameManagerInstance.IsGameOver = false;
		// Taps count only after 0.3 s, so the tap on Play does not also make the bird jump.
		InputManager.GetInputMangerInstance.IsGetInput = true;
		UiManager.GetUiManagerInstance.IsEnableTapToPlay = true;
		BirdScript.GetBirdMangerInstance.ResetBird ();
		ScoreManager.GetScoreManagerInstance.ResetScore ();
		GameManager.GetGameManagerInstance.ResetBirdSpeed ();
	}

	/// <summary>
	/// Raises the leader board button click event.
	/// </summary>
	public void OnLeaderBoardButtonClick ()
	{
		AudioManager.GetAudioManagerInstance.OnButtonClickSound ();
		LeaderBoardManager.Instance.DoLeaderboard ();
	}
}
