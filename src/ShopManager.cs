using UnityEngine;

/// <summary>
/// Sells lasers for coins; the shop panel's buttons call it.
/// </summary>
public class ShopManager : MonoBehaviour {

	static ShopManager shopManager;

	// price of one laser in coins
	private int laserPrice = 100;

	void Awake () {

		shopManager = this;
	}

	/// <summary>
	/// Raises the buy laser button click event.
	/// </summary>
	public void OnBuyLaserButtonClick ()
	{
		AudioManager.GetAudioManagerInstance.OnButtonClickSound ();
		// Too few coins opens the in-app purchase panel instead of charging.
		if (ScoreManager.GetScoreManagerInstance.TotalCoin >= laserPrice) {
			ScoreManager.GetScoreManagerInstance.IncrementCoin ("Coins", -laserPrice);
			Lasers++;
			UiManager.GetUiManagerInstance.SetCoinAtShopAndIapPanel (ScoreManager.GetScoreManagerInstance.TotalCoin);
		} else {
			UiManager.GetUiManagerInstance.IsEnableInAppPurchasePanel = true;
		}
	}

	/// <summary>
	/// Raises the close button click event.
	/// </summary>
	public void OnCloseButtonClick ()
	{
		AudioManager.GetAudioManagerInstance.OnButtonClickSound ();
		UiManager.GetUiManagerInstance.IsEnableShopPanel = false;
		// Input comes back only while the game is running.
		if (!GameManager.GetGameManagerInstance.IsGameOver) {
			InputManager.GetInputMangerInstance.IsGetInput = true;
		}
	}

	#region Getter&Setter

	public static ShopManager GetShopManagerInstance {
		get{
			return shopManager;
		}
	}

	public int Lasers
	{
		set{
			PlayerPrefs.SetInt("lasers", value);
		}
		get{
			if(!PlayerPrefs.HasKey("lasers"))
			{
				PlayerPrefs.SetInt("lasers", 0);
			}
			return PlayerPrefs.GetInt("lasers");
		}
	}

	#endregion
}
