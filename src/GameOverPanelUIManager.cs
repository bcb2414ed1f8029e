/*
 * Fills the game-over panel with the score, the high score and the coin total, and requests an
 * interstitial ad whenever the panel is enabled. Both buttons rebuild the obstacle course; one
 * restarts play and the other returns to the start-up panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameOverPanelUIManager : MonoBehaviour {

	public Text score;	
	public Text highScore;
	public Text totalCoin;

	// Use this for initialization
	void OnEnable () {

		score.text = "Your Score  : " + ScoreManager.GetScoreManagerInstance.Score;
		highScore.text = "High Score : " + ScoreManager.GetScoreManagerInstance.HighScore;
		totalCoin.text = "Total Coins : " + ScoreManager.GetScoreManagerInstance.TotalCoin;

		// ShowInterstitial shows an ad only when ads are enabled and one has finished loading.
		GoogleAdsManager.GetGoogleAdsMangerInstance.ShowInterstitial ();
	
	}
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	/// <summary>
	/// Raises the restart button click event.
	/// </summary>
	public void OnRestartButtonClick ()
	{
		AudioManager.GetAudioManagerInstance.OnButtonClickSound ();
		UiManager.GetUiManagerInstance.IsEnableGameOverPanel = false;
		PoolManager.GetPoolManagerInstance.RecycleAllGameObject ();
		ObstacleManager.GetObstacleManagerInstance.ResetObstaclePositionAndPipeCounter ();
		// Pooled objects are recycled and the pipe counter is reset before five new obstacles are
		// placed ObstacleDistance apart, so pipes from the last round are not left behind.
		ObstacleManager.GetObstacleManagerInstance.SetNewObstacles (5, GameManager.GetGameManagerInstance.ObstacleDistance);
		GameManager.GetGameManagerInstance.IsGameOver = false;
		// InputManager turns input on only after a 0.3 second delay, so taps made right after the
		// click are ignored.
		InputManager.GetInputMangerInstance.IsGetInput = true;
		UiManager.GetUiManagerInstance.IsEnableTapToPlay = true;
		BirdScript.GetBirdMangerInstance.ResetBird ();
		ScoreManager.GetScoreManagerInstance.ResetScore ();
		GameManager.GetGameManagerInstance.ResetBirdSpeed ();


	}

	/// <summary>
	/// Raises the home button click event.
	/// </summary>
	public void OnHomeButtonClick () {

		AudioManager.GetAudioManagerInstance.OnButtonClickSound ();
		UiManager.GetUiManagerInstance.IsEnableGameOverPanel = false;
		UiManager.GetUiManagerInstance.IsEnableStartUpPanel = true;
		PoolManager.GetPoolManagerInstance.RecycleAllGameObject ();
		ObstacleManager.GetObstacleManagerInstance.ResetObstaclePositionAndPipeCounter ();
		ObstacleManager.GetObstacleManagerInstance.SetNewObstacles (5, GameManager.GetGameManagerInstance.ObstacleDistance);

	}
}
