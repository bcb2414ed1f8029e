using UnityEngine;
using Soomla;
using Soomla.Store;
using Soomla.AssetsExample;

/// <summary>
/// Kept across scene loads so SOOMLA store events keep reaching it after ChangeFlappy reloads the
/// level.
/// </summary>
public class InAppPurchaseManager : MonoBehaviour {

	// Use this for initialization
	void Start () {

		DontDestroyOnLoad (this.gameObject);
				
		// Handlers are attached before Initialize so no early store event is missed.
		StoreEvents.OnUnexpectedErrorInStore += onUnexpectedErrorInStore;
		StoreEvents.OnItemPurchased += OnItemPurchased;
		StoreEvents.OnMarketPurchaseCancelled += onMarketPurchaseCancelled;
		StoreEvents.OnRestoreTransactionsStarted += onRestoreTransactionsStarted;
		StoreEvents.OnRestoreTransactionsFinished += onRestoreTransactionsFinished;
		
		StoreEvents.OnSoomlaStoreInitialized += OnSoomlaStoreInitialized;
		
		SoomlaStore.Initialize(new MyIAPAssets());
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Raises the soomla store initialized event.
	/// </summary>
	public void OnSoomlaStoreInitialized () {
		
		Debug.Log ("Soomla Store Initialized");
		
	}

	/// <summary>
	/// Raises the item purchased event.
	/// </summary>
	/// <param name="pvi">Pvi.</param>
	/// <param name="extra">Extra.</param> 
	public void OnItemPurchased(PurchasableVirtualItem pvi, string extra){
		
		
		// Each purchase adds its fixed coin amount; an unmatched item id adds nothing but still
		// refreshes the UI.
		if (pvi.ItemId == MyIAPAssets.NO_ADDS.ItemId) {

			// Turning ads off stores noAds as 0 and hides the banner.
			GoogleAdsManager.GetGoogleAdsMangerInstance.IsEnableAdvertisement = false;
			UiManager.GetUiManagerInstance.SetActiveAdsItemPanel (false);


				}else if(pvi.ItemId == MyIAPAssets.ONE_THOUSAND_COINS_PACK.ItemId){

			ScoreManager.GetScoreManagerInstance.TotalCoin += 1000;

		}else if(pvi.ItemId == MyIAPAssets.TEN_THOUSAND_COINS_PACK.ItemId){
			
			ScoreManager.GetScoreManagerInstance.TotalCoin += 10000;
				
		}
		else if(pvi.ItemId == MyIAPAssets.TWENTY_FIVE_THOUSAND_COINS_PACK.ItemId){
			
			ScoreManager.GetScoreManagerInstance.TotalCoin += 25000;
				
		}else if(pvi.ItemId == MyIAPAssets.FIFTY_THOUSAND_COINS_PACK.ItemId){
			
			ScoreManager.GetScoreManagerInstance.TotalCoin += 50000;
				
		}

		// Called with 0, so it adds no coins here.
		ScoreManager.GetScoreManagerInstance.IncrementCoin ("Coins", 0);

		UiManager.GetUiManagerInstance.SetCoinAtShopAndIapPanel (ScoreManager.GetScoreManagerInstance.TotalCoin);
		
		// Closes the wait panel that OnBuyButtonClick opened.
		UiManager.GetUiManagerInstance.IsEnableProgressPanel = false;
	}

	/// <summary>
	/// Raises the market purchase cancelled event.
	/// </summary>
	/// <param name="pvi">Pvi.</param>
	public void onMarketPurchaseCancelled(PurchasableVirtualItem pvi){
		Debug.Log ("Market Purchasing Faild..");
		UiManager.GetUiManagerInstance.IsEnableProgressPanel = false;
	}

	/// <summary>
	/// Raises the restore transactions started event.
	/// </summary>
	public void onRestoreTransactionsStarted(){
		Debug.Log ("Restore Transaction started");
	}

	/// <summary>
	/// Raises the restore transactions finished event.
	/// </summary>
	/// <param name="success">If set to <c>true</c> success.</param>
	public void onRestoreTransactionsFinished(bool success){
		
		if (success == true) {
			Debug.Log ("Restore Transaction successfull");
			UiManager.GetUiManagerInstance.IsEnableProgressPanel = false;

			// A positive NO_ADS balance after a restore turns ads off again, for example on a new
			// install.
			if (StoreInventory.GetItemBalance (MyIAPAssets.NO_ADDS.ItemId) > 0) {
								GoogleAdsManager.GetGoogleAdsMangerInstance.IsEnableAdvertisement = false;
						}
		}
	
	}

	/// <summary>
	/// Raises the unexpected error in store event.
	/// </summary>
	/// <param name="message">Message.</param>
	public void onUnexpectedErrorInStore(string message){
		Debug.Log (message);
		UiManager.GetUiManagerInstance.IsEnableProgressPanel = false;
	}

	

}
