/*
 * Tests that play rounds of the bird game through scripted steps such as click, wait, touch and
 * tap, then read the result from panel visibility, text labels, the bird's rigidbody and the
 * manager singletons. Most tests begin with StartRound and then touch tagged objects (coin,
 * obstacle, new_obstacle, plateform) to stand in for collisions. The state each test checks covers
 * the flow from start-up panel to tap-to-play, flight and scoring, Save Me, game over, restart or
 * home, and the magnet and coin-trail features.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RoundTests : GameTest
{
	[Fact]
	public void PlayStartsARoundWhoseTapsCountAfterAMoment ()
	{
		// The bird stays kinematic and the tap hint stays up right after the first tap; only after
		// the 0.3 second wait do taps take effect.
		Do ("click", "StartUpPanelUIManager.OnPlayButtonClick", "tap");
		Assert.False (Shown ("StartUpPanel"));
		Assert.False (GameManager.GetGameManagerInstance.IsGameOver);
		Assert.True (Shown ("TapToPlay"));
		Assert.True (Bird.isKinematic);
		Do ("wait", "0.3", "tap");
		Assert.False (Shown ("TapToPlay"));
		Assert.False (Bird.isKinematic);
	}

	[Fact]
	public void TapsMakeTheBirdJumpAndTheScoreGrowsAsItFlies ()
	{
		StartRound ();
		Assert.True (Bird.velocity.y > 7f);
		Do ("wait", "2.1");
		Assert.Equal (3, ScoreManager.GetScoreManagerInstance.Score);
		Assert.Equal ("3", Label ("scoreText"));
	}

	[Fact]
	public void CoinsAddTheirValueAndGoBackToThePool ()
	{
		StartRound ();
		// Counts the active coin3 objects before the touch, so the later check shows exactly one
		// went back to the pool.
		int coins = Active ("coin3").Length;
		Do ("touch", "coin3", "touch", "coin");
		// The example test shows coin3 alone yields 3, so coin adds the remaining 1 for a total of
		// 4.
		Assert.Equal (4, ScoreManager.GetScoreManagerInstance.TotalCoin);
		Assert.Equal ("4", Label ("coinText"));
		Do ("wait", "0.3");
		Assert.Equal (coins - 1, Active ("coin3").Length);
	}

	[Fact]
	public void AnObstacleHitOffersSaveMeAndSavesTheHighScore ()
	{
		StartRound ();
		Do ("wait", "1");
		// Takes the nearest active obstacle by x and keeps its parent, so the check after the wait
		// can show the whole pipe pair was deactivated.
		GameObject hit = Active ("obstacle").OrderBy (pipe => pipe.transform.position.x).First ().transform.parent.gameObject;
		Do ("touch", "obstacle");
		Assert.True (Shown ("SaveMePanel"));
		Assert.True (GameManager.GetGameManagerInstance.IsGameOver);
		Assert.False (InputManager.GetInputMangerInstance.IsGetInput);
		Assert.False (BirdScript.GetBirdMangerInstance.IsEnableBirdCollider);
		// One obstacle passed during the one second wait, so the saved high score is 1.
		Assert.Equal (1, ScoreManager.GetScoreManagerInstance.HighScore);
		Assert.Equal (6, ObstaclesX (Camera.main.transform.position.x).Length);
		Do ("wait", "1");
		Assert.False (hit.activeSelf);
	}

	[Fact]
	public void SaveMeGoesOnWithTheScoreKept ()
	{
		StartRound ();
		Do ("wait", "1", "touch", "obstacle", "click", "SaveMePanelUIManager.OnSaveMeButtonClick");
		Assert.False (Shown ("SaveMePanel"));
		Assert.True (Shown ("TapToPlay"));
		Assert.False (GameManager.GetGameManagerInstance.IsGameOver);
		Assert.Equal (1, ScoreManager.GetScoreManagerInstance.Score);
		Assert.Contains ("Sound: saveMeSound", Printed);
		// Right after Save Me there are two SaveMeParticle objects; after another second and a tap
		// only one remains.
		Assert.Equal (2, Engine.Objects.Count (go => go.name == "SaveMeParticle"));
		Do ("wait", "1", "tap");
		Assert.Equal (1, Engine.Objects.Count (go => go.name == "SaveMeParticle"));
		Assert.True (BirdScript.GetBirdMangerInstance.IsEnableBirdCollider);
		Assert.False (Shown ("TapToPlay"));
	}

	[Fact]
	public void TheGroundEndsTheRoundOnTheGameOverPanel ()
	{
		StartRound ();
		Do ("wait", "1", "touch", "plateform");
		Assert.True (Shown ("GameOverPanel"));
		Assert.False (Shown ("SaveMePanel"));
		Assert.True (Bird.isKinematic);
		Assert.Equal ("High Score : 1", Label ("highScore"));
		// Stores the position at game over, so the check after one more second shows the bird no
		// longer moves.
		Vector3 stopped = BirdScript.GetBirdMangerInstance.GetBirdPosition;
		Do ("wait", "1");
		Assert.Equal (stopped, BirdScript.GetBirdMangerInstance.GetBirdPosition);
	}

	[Fact]
	public void TheExamplePlaysARoundToTheGameOverPanel ()
	{
		// One space-separated script plays a whole round; the closing click on Save Me leads to
		// the game over panel, whose printed labels are checked below.
		Do ("click StartUpPanelUIManager.OnPlayButtonClick wait 0.5 tap wait 1 touch coin3 touch obstacle click SaveMePanelUIManager.OnCloseButtonClick".Split (' '));
		Assert.EndsWith ("[GamePlayPanel, GameOverPanel]\n  scoreText: 1\n  coinText: 3\n  score: Your Score  : 1\n  highScore: High Score : 1\n  totalCoin: Total Coins : 3\n", Printed);
	}

	[Fact]
	public void RestartLaysTheCourseAgainForAFreshRound ()
	{
		StartRound ();
		Do ("wait", "2", "touch", "new_obstacle", "touch", "plateform", "click", "GameOverPanelUIManager.OnRestartButtonClick");
		Assert.False (Shown ("GameOverPanel"));
		Assert.True (Shown ("TapToPlay"));
		Assert.Equal ("0", Label ("scoreText"));
		// A fresh course puts five obstacles six units apart, from 6 to 30 units ahead of the
		// camera.
		Assert.Equal (new float[] { 6, 12, 18, 24, 30 }, ObstaclesX (Camera.main.transform.position.x));
		// Input stays off right after the restart and only comes back after the 0.3 second wait.
		Assert.False (InputManager.GetInputMangerInstance.IsGetInput);
		Do ("wait", "0.3");
		Assert.True (InputManager.GetInputMangerInstance.IsGetInput);
	}

	[Fact]
	public void HomeGoesBackToTheStartUpPanelWithAFreshCourse ()
	{
		StartRound ();
		Do ("wait", "2", "touch", "new_obstacle", "touch", "plateform", "click", "GameOverPanelUIManager.OnHomeButtonClick");
		Assert.True (Shown ("StartUpPanel"));
		Assert.False (Shown ("GameOverPanel"));
		Assert.Equal (new float[] { 6, 12, 18, 24, 30 }, ObstaclesX (Camera.main.transform.position.x));
	}

	[Fact]
	public void EveryTenthObstacleSpeedsTheBirdUpUntilTheRestart ()
	{
		StartRound ();
		Do ("touch", "new_obstacle", "touch", "new_obstacle", "touch", "new_obstacle", "touch", "new_obstacle");
		// Four new_obstacle touches leave the speed at 4; the fifth lowers it by 0.2, compared to
		// three decimal places because it is a float.
		Assert.Equal (4f, GameManager.GetGameManagerInstance.BirdSpeed);
		Do ("touch", "new_obstacle");
		Assert.Equal (3.8f, GameManager.GetGameManagerInstance.BirdSpeed, 3);
		Do ("touch", "plateform", "click", "GameOverPanelUIManager.OnRestartButtonClick");
		Assert.Equal (4f, GameManager.GetGameManagerInstance.BirdSpeed);
	}

	[Fact]
	public void CoinsThatLeaveTheViewGoBackToThePool ()
	{
		StartRound ();
		GameObject first = Active ("coin").OrderBy (coin => coin.transform.position.x).First ();
		Do ("wait", "8");
		Assert.False (first.activeSelf);
	}

	[Fact]
	public void TheMagnetPullsOnlyCoinsWithinFiveUnits ()
	{
		StartRound ();
		Do ("click", "PowerUpsManager.IsMagnetPower", "true");
		Assert.True (Shown ("Magnet"));
		GameObject[] coins = Active ("coin");
		Vector3 bird = BirdScript.GetBirdMangerInstance.GetBirdPosition;
		// One coin is placed 4 units from the bird and one 6 units away, on either side of the
		// five-unit magnet range.
		coins[0].transform.position = bird + new Vector3 (4f, 0f, 0f);
		coins[1].transform.position = bird + new Vector3 (0f, 6f, 0f);
		Do ("wait", "0.1");
		Assert.True (Vector3.Distance (coins[0].transform.position, BirdScript.GetBirdMangerInstance.GetBirdPosition) < 3.5f);
		// The coin outside the range has not moved at all.
		Assert.Equal (bird + new Vector3 (0f, 6f, 0f), coins[1].transform.position);
	}

	[Fact]
	public void PestCoinLinearlyLaysATrailOfCoins ()
	{
		string[] tags = { "coin", "coin2", "coin3", "coin4" };
		int coins = tags.Sum (tag => Active (tag).Length);
		CoinManager.GetCoinManagerInstance.PestCoinLinearly (10, 1);
		// PestCoinLinearly (10, 1) adds 14 active objects for each of the four coin tags, 56 in
		// all.
		Assert.Equal (coins + 14 * 4, tags.Sum (tag => Active (tag).Length));
	}
}
