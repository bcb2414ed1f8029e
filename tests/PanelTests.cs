using UnityEngine;
using Xunit;

public class PanelTests : GameTest
{
	[Fact]
	public void ALaserClearsTheObstacleAhead ()
	{
		Do ("click", "ShopManager.Lasers", "1");
		StartRound ();
		Do ("click", "GamePlayUIManager.OnLaserPowerButtonClick");
		Assert.Equal (0, ShopManager.GetShopManagerInstance.Lasers);
		Assert.Equal (new float[] { 12, 18, 24, 30, 36 }, ObstaclesX (0f));
		Assert.Contains ("Sound: laserThrow", Printed);
	}

	[Fact]
	public void WithoutLasersTheBirdStopsAndTheAlertLeadsToTheShop ()
	{
		StartRound ();
		Do ("click", "GamePlayUIManager.OnLaserPowerButtonClick");
		Assert.True (Bird.isKinematic);
		Assert.False (InputManager.GetInputMangerInstance.IsGetInput);
		Assert.True (Shown ("alertBackgroundPanel"));
		Assert.Equal ("You Don't Have Laser. Do You Want To Buy? ", Label ("alertMessageText"));
		Do ("click", "AlertPanelManager.OnOkButtonClick");
		Assert.False (Shown ("AlertPanel"));
		Assert.False (Shown ("alertBackgroundPanel"));
		Assert.True (Shown ("ShopPanel"));
	}

	[Fact]
	public void AlertOkOpensNoShopOverTheSettings ()
	{
		Do ("click", "UiManager.IsEnableSettingPanel", "true", "click", "UiManager.IsEnableAlert", "true", "click", "AlertPanelManager.OnOkButtonClick");
		Assert.False (Shown ("AlertPanel"));
		Assert.False (Shown ("ShopPanel"));
	}

	[Fact]
	public void ClosingTheAlertGivesInputBackOnlyWhileTheRoundRuns ()
	{
		StartRound ();
		Do ("click", "GamePlayUIManager.OnLaserPowerButtonClick", "click", "AlertPanelManager.OnCloseButtonClick", "wait", "0.3");
		Assert.False (Shown ("AlertPanel"));
		Assert.True (InputManager.GetInputMangerInstance.IsGetInput);
		Do ("touch", "plateform", "click", "UiManager.IsEnableAlert", "true", "click", "AlertPanelManager.OnCloseButtonClick", "wait", "0.3");
		Assert.False (InputManager.GetInputMangerInstance.IsGetInput);
	}

	[Fact]
	public void TheShopSellsLasersForCoinsAndGivesInputBackOnClose ()
	{
		StartRound ();
		Do ("click", "ScoreManager.TotalCoin", "150", "click", "GamePlayUIManager.OnLaserPowerButtonClick", "click", "AlertPanelManager.OnOkButtonClick");
		Assert.Equal ("Coins : 150", Label ("shopCoinText"));
		Do ("click", "ShopManager.OnBuyLaserButtonClick");
		Assert.Equal (50, ScoreManager.GetScoreManagerInstance.TotalCoin);
		Assert.Equal (1, ShopManager.GetShopManagerInstance.Lasers);
		Assert.Equal ("Coins : 50", Label ("shopCoinText"));
		Assert.Equal ("50", Label ("coinText"));
		Do ("click", "ShopManager.OnBuyLaserButtonClick");
		Assert.Equal (1, ShopManager.GetShopManagerInstance.Lasers);
		Assert.True (Shown ("InAppPurchasePanel"));
		Do ("click", "InAppPurchasePanelManager.OnCloseButtonClick", "click", "ShopManager.OnCloseButtonClick", "wait", "0.3");
		Assert.False (Shown ("ShopPanel"));
		Assert.True (InputManager.GetInputMangerInstance.IsGetInput);
	}

	[Fact]
	public void TheBirdsPanelUnlocksWhatThePlayerCanPayFor ()
	{
		Do ("click", "ScoreManager.TotalCoin", "1500", "click", "UiManager.IsEnableFlappyPanel", "true");
		Assert.Equal ("Coins : 1500", Label ("totalCoinText"));
		Assert.Equal ("Remain : 0", Label ("flappyTwoRemainCoinText"));
		Assert.Equal ("Remain : 8500", Label ("flappyThreeRemainCoinText"));
		Assert.Equal ("Selected", Label ("flappyOneSelectButtonText"));
		Assert.Equal ("Unlock", Label ("flappyTwoSelectButtonText"));
		Assert.True (Shown ("lockPanelTwo"));
		Do ("click", "FlappyPanelUIManager.OnSelectButtonClick", "1");
		Assert.Equal (500, ScoreManager.GetScoreManagerInstance.TotalCoin);
		Assert.Equal ("Unlocked", Label ("flappyTwoRemainCoinText"));
		Assert.Equal ("Select", Label ("flappyTwoSelectButtonText"));
		Assert.False (Shown ("lockPanelTwo"));
		Do ("click", "FlappyPanelUIManager.OnSelectButtonClick", "2");
		Assert.Equal (500, ScoreManager.GetScoreManagerInstance.TotalCoin);
		Assert.True (Shown ("InAppPurchasePanel"));
		Do ("click", "InAppPurchasePanelManager.OnCloseButtonClick", "click", "FlappyPanelUIManager.OnBackButtonClick");
		Assert.False (Shown ("FlappyPanel"));
	}

	[Fact]
	public void SelectingAnUnlockedBirdReloadsTheSceneWithIt ()
	{
		Do ("click", "ScoreManager.TotalCoin", "10000", "click", "UiManager.IsEnableFlappyPanel", "true",
			"click", "FlappyPanelUIManager.OnSelectButtonClick", "2", "click", "FlappyPanelUIManager.OnSelectButtonClick", "2", "wait", "0.1");
		Assert.Equal (2, GameManager.GetGameManagerInstance.CurrentFlappyIndex);
		Assert.False (Shown ("FlappyPanel"));
		Assert.False (Shown ("Flappy1"));
		Assert.Same (Named ("Flappy3").GetComponent<BirdScript> (), BirdScript.GetBirdMangerInstance);
		Assert.Equal (3f, GameManager.GetGameManagerInstance.BirdSpeed);
		Assert.Single (GameObject.FindGameObjectsWithTag ("InAppPurchase"));
	}

	[Fact]
	public void MusicAndSoundTurnOffAndOn ()
	{
		Do ("click", "AudioManager.IsMusic", "false", "click", "AudioManager.IsSound", "false", "click", "ShopManager.OnCloseButtonClick");
		Assert.Equal (0, PlayerPrefs.GetInt ("isMusic"));
		Assert.Contains ("Music stopped", Printed);
		Assert.DoesNotContain ("Sound: buttonClick", Printed);
		int before = Printed.Length;
		Do ("click", "AudioManager.IsMusic", "true", "click", "AudioManager.IsSound", "true", "click", "ShopManager.OnCloseButtonClick");
		Assert.Equal (1, PlayerPrefs.GetInt ("isSound"));
		Assert.Contains ("Music: InGameSoundLoop", Printed.Substring (before));
		Assert.Contains ("Sound: buttonClick", Printed.Substring (before));
	}
}
