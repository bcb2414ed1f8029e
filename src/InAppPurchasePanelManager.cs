/*
 * Runs the in-app purchase panel. On enable it shows the blocking overlay, shows the remove-ads
 * item only when advertising is already off, refreshes the coin total and hides the banner. On
 * disable it hides the overlay and requests a fresh banner if ads are on. A buy click maps a coin
 * amount to a store item, starts the purchase and shows a progress panel, which
 * InAppPurchaseManager's store callbacks later hide.
 */
using UnityEngine;
using UnityEngine.UI;
using Soomla.Store;
using Soomla.AssetsExample;

public class InAppPurchasePanelManager : MonoBehaviour {

	private ScoreManager scoreManager;
	public GameObject InAppPurchaseDisablePanel;
	public GameObject disableAdsItem;
	public Text totalDiamonds;

	// Use this for initialization
	void Start () {

		scoreManager = ScoreManager.GetScoreManagerInstance;
		totalDiamonds.text = "Total Coins : " + scoreManager.TotalCoin; 
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void OnEnable ()
	{
		InAppPurchaseDisablePanel.SetActive (true);
		
		if (!GoogleAdsManager.GetGoogleAdsMangerInstance.IsEnableAdvertisement) {
			disableAdsItem.SetActive(true);
		}else{
			disableAdsItem.SetActive(false);
		}
		
		// OnEnable runs before Start on the first activation, so scoreManager can still be null
		// here. In that case Start sets the text instead.
		if (scoreManager != null) {
			totalDiamonds.text = "Total Coins : " + scoreManager.TotalCoin; 
		}
		
		GoogleAdsManager.GetGoogleAdsMangerInstance.HideBannerView ();
		
	}
	
	
	void OnDisable ()
	{
		InAppPurchaseDisablePanel.SetActive (false);
		if (GoogleAdsManager.GetGoogleAdsMangerInstance.IsEnableAdvertisement) {
			GoogleAdsManager.GetGoogleAdsMangerInstance.RequestBanner (false);	
		}
	}

	/// <summary>
	/// Raises the buy button click event.
	/// </summary>
	public void OnBuyButtonClick (int diamonds)
	{
		AudioManager.GetAudioManagerInstance.OnButtonClickSound ();
		string itemId = string.Empty;
		
		// 0 selects the remove-ads item, and 1000, 10000, 25000 and 50000 select the matching coin
		// packs.
		if (diamonds == 1000) {
			
			itemId = MyIAPAssets.ONE_THOUSAND_COINS_PACK.ItemId;
			
		} else if (diamonds == 10000) { 
			
			itemId = MyIAPAssets.TEN_THOUSAND_COINS_PACK.ItemId;
			
		}
		else if (diamonds == 25000) {  
			
			itemId = MyIAPAssets.TWENTY_FIVE_THOUSAND_COINS_PACK.ItemId;
			
		}else if (diamonds == 50000) {  
			
			itemId = MyIAPAssets.FIFTY_THOUSAND_COINS_PACK.ItemId;
			
		}
		
		else if (diamonds == 0) {
			
			itemId = MyIAPAssets.NO_ADDS.ItemId;
		}
		
		StoreInventory.BuyItem (itemId);
		
		if (diamonds == 0) {
			UiManager.GetUiManagerInstance.ShowProgressPanel ("Please Wait While Removing Ads..");
		} else {
			UiManager.GetUiManagerInstance.ShowProgressPanel ("Please Wait While Buying Coins..");
		}
	}

	/// <summary>
	/// Raises the close button click event.
	/// </summary>
	public void OnCloseButtonClick ()
	{
		AudioManager.GetAudioManagerInstance.OnButtonClickSound ();
		UiManager.GetUiManagerInstance.IsEnableInAppPurchasePanel = false;
	}
}
