/*
 * Tests for the game's ad, store, leaderboard and more-apps services, checked mostly through the
 * text printed to the Printed log and through panel and label state. Store purchases are raised
 * directly through StoreEvents.OnItemPurchased, and the more-apps list is fetched from a local TCP
 * server.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Soomla.AssetsExample;
using Soomla.Store;
using UnityEngine;
using Xunit;

public class ServiceTests : GameTest
{
	[Fact]
	public void TheGameStartsWithTheBannerShown ()
	{
		Assert.Contains ("Banner ad shown at the Bottom", Printed);
	}

	[Fact]
	public void TheGameOverPanelShowsAnInterstitialAndLoadsTheNext ()
	{
		StartRound ();
		Do ("touch", "plateform");
		// Keeps only the output from the interstitial line onward, so the load message must come
		// after it; if the line is missing, Substring throws and the test fails.
		string shown = Printed.Substring (Printed.IndexOf ("Interstitial ad shown"));
		Assert.Contains ("HandleInterstitialLoaded", shown);
	}

	[Fact]
	public void ABuyIsAnsweredUnpaidAndCreditsNothing ()
	{
		Do ("click", "UiManager.IsEnableInAppPurchasePanel", "true");
		// With no paid answer, the buy only shows the progress panel, and it is gone after 0.02
		// seconds with no coins credited.
		UiManager.GetUiManagerInstance.inAppPurchasePanel.GetComponent<InAppPurchasePanelManager> ().OnBuyButtonClick (1000);
		Assert.True (Shown ("ProgressPanel"));
		Assert.Equal ("Please Wait While Buying Coins..", Label ("progressText"));
		Do ("wait", "0.02");
		Assert.False (Shown ("ProgressPanel"));
		Assert.Equal (0, ScoreManager.GetScoreManagerInstance.TotalCoin);
		Assert.Contains ("Market Purchasing Faild..", Printed);
		// Buying through an index with no matching item prints an error and never shows the
		// progress panel.
		Do ("click", "InAppPurchasePanelManager.OnBuyButtonClick", "5");
		Assert.False (Shown ("ProgressPanel"));
		Assert.Contains ("No item with the id", Printed);
	}

	[Fact]
	public void APaidPurchaseCreditsItsPack ()
	{
		Do ("click", "UiManager.IsEnableInAppPurchasePanel", "true");
		foreach (PurchasableVirtualItem pack in new[] { MyIAPAssets.ONE_THOUSAND_COINS_PACK, MyIAPAssets.TEN_THOUSAND_COINS_PACK,
			MyIAPAssets.TWENTY_FIVE_THOUSAND_COINS_PACK, MyIAPAssets.FIFTY_THOUSAND_COINS_PACK }) {
			StoreEvents.OnItemPurchased (pack, "");
		}
		// The four packs sum to 1000 + 10000 + 25000 + 50000 = 86000 coins.
		Assert.Equal (86000, ScoreManager.GetScoreManagerInstance.TotalCoin);
		Assert.Equal ("Total Coins : 86000", Label ("totalDiamonds"));
		Assert.Equal ("86000", Label ("coinText"));
	}

	[Fact]
	public void RemovingAdsTurnsThemOffAndHidesTheBanner ()
	{
		Do ("click", "UiManager.IsEnableInAppPurchasePanel", "true");
		// Later checks read only the output printed after this point, so the banner shown at
		// start-up does not count.
		int before = Printed.Length;
		StoreEvents.OnItemPurchased (MyIAPAssets.NO_ADDS, "");
		Assert.False (GoogleAdsManager.GetGoogleAdsMangerInstance.IsEnableAdvertisement);
		Assert.Contains ("Banner ad hidden", Printed.Substring (before));
		Assert.False (Shown ("AdsItemPanel"));
		Do ("click", "InAppPurchasePanelManager.OnCloseButtonClick", "click", "UiManager.IsEnableInAppPurchasePanel", "true");
		// Reopening the store after the ad removal must not show the banner again.
		Assert.DoesNotContain ("Banner ad shown", Printed.Substring (before));
		Assert.True (Shown ("disableAdsItem"));
	}

	[Fact]
	public void TheLeaderboardGetsTheHighScoreThroughPlayGames ()
	{
		// The leaderboard reads the stored high score of 42 and reports it.
		PlayerPrefs.SetInt ("highScore", 42);
		Do ("click", "StartUpPanelUIManager.OnLeaderBoardButtonClick");
		Assert.Contains ("Successfully reported Score42", Printed);
		Assert.Contains ("Leaderboard YOUR_LEADERBOARD_ID: best score 42", Printed);
	}

	[Fact]
	public void TheMoreAppsListComesFromTheServer ()
	{
		// Port 0 lets the OS choose a free port; the background thread keeps the server from
		// holding the process open.
		TcpListener listener = new TcpListener (IPAddress.Loopback, 0);
		listener.Start ();
		new Thread (() => MoreAppsServer.Serve (listener)) { IsBackground = true }.Start ();
		// Points http_proxy at the local listener, and the test relies on this for the more-apps
		// request made after Program.Load to reach MoreAppsServer.
		Environment.SetEnvironmentVariable ("http_proxy", "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
		Program.Load ();
		// Polls up to 100 times, sleeping 50 ms and advancing the game 0.02 seconds each time, so
		// it waits about five seconds in real time before the checks.
		for (int tries = 0; tries < 100 && LoadMoreApps.GetLoadMoreAppInstance.GetAppNames.Count == 0; tries++) {
			Thread.Sleep (50);
			Do ("wait", "0.02");
		}
		Assert.Equal (new[] { "Jumpy Frog", "Rocket Run", "Coin Dash" }, LoadMoreApps.GetLoadMoreAppInstance.GetAppNames);
		// App IDs are stored as strings, so the value for Coin Dash is "4".
		Assert.Equal ("4", LoadMoreApps.GetLoadMoreAppInstance.GetAppList["Coin Dash"]["AppID"]);
	}

	[Fact]
	public void TheMoreAppsPanelOpensAndClosesWithItsBackPanel ()
	{
		Do ("click", "UiManager.IsEnableLoadMoreAppsPanel", "true");
		Assert.True (Shown ("disableBackPanel"));
		Do ("click", "LoadMoreAppsUiManager.OnCloseButtonClick");
		Assert.False (Shown ("LoadMoreAppsPanel"));
		Assert.False (Shown ("disableBackPanel"));
	}
}
