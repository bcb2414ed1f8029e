/*
 * Holds the scene's panels and labels and turns each IsEnable property into the activeSelf of one
 * panel, so a read gives the panel's own flag, which stays true even while a parent is hidden.
 * ShowAlertPanel and ShowProgressPanel fill their labels before showing the panel, and opening the
 * shop refreshes both coin labels from ScoreManager. Every field must be set before these run, and
 * GetUiManagerInstance is null until Awake has run.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows and hides the panels, and fills the alert, progress and coin labels.
/// </summary>
public class UiManager : MonoBehaviour {

	static UiManager uiManager;

	public GameObject startUpPanel, tapToPlay, saveMePanel, gameOverPanel, flappyPanel, inAppPurchasePanel, alertPanel, settingPanel, shopPanel, loadMoreAppsPanel, progressPanel, adsItemPanel;
	public Text alertTitleText, alertMessageText, progressText, shopCoinText, iapCoinText;

	void Awake () {

		uiManager = this;
	}

	public void ShowAlertPanel (string title, string message)
	{
		alertTitleText.text = title;
		alertMessageText.text = message;
		IsEnableAlert = true;
	}

	public void ShowProgressPanel (string message)
	{
		progressText.text = message;
		IsEnableProgressPanel = true;
	}

	public void SetActiveAdsItemPanel (bool isActive)
	{
		adsItemPanel.SetActive (isActive);
	}

	/// <summary>
	/// Shows the coins in the formats the shop and in-app purchase panels use.
	/// </summary>
	public void SetCoinAtShopAndIapPanel (int coins)
	{
		// For example, 250 coins reads "Coins : 250" in the shop and "Total Coins : 250" on the
		// in-app purchase panel.
		shopCoinText.text = "Coins : " + coins;
		iapCoinText.text = "Total Coins : " + coins;
	}

	#region Getter&Setter

	public static UiManager GetUiManagerInstance {
		get{
			return uiManager;
		}
	}

	public bool IsEnableStartUpPanel {
		get{
			return startUpPanel.activeSelf;
		}

		set{
			startUpPanel.SetActive (value);
		}
	}

	public bool IsEnableTapToPlay {
		get{
			return tapToPlay.activeSelf;
		}

		set{
			tapToPlay.SetActive (value);
		}
	}

	public bool IsEnableSaveMePanel {
		get{
			return saveMePanel.activeSelf;
		}

		set{
			saveMePanel.SetActive (value);
		}
	}

	public bool IsEnableGameOverPanel {
		get{
			return gameOverPanel.activeSelf;
		}

		set{
			gameOverPanel.SetActive (value);
		}
	}

	public bool IsEnableFlappyPanel {
		get{
			return flappyPanel.activeSelf;
		}

		set{
			flappyPanel.SetActive (value);
		}
	}

	public bool IsEnableInAppPurchasePanel {
		get{
			return inAppPurchasePanel.activeSelf;
		}

		set{
			inAppPurchasePanel.SetActive (value);
		}
	}

	public bool IsEnableAlert {
		get{
			return alertPanel.activeSelf;
		}

		set{
			alertPanel.SetActive (value);
		}
	}

	public bool IsEnableSettingPanel {
		get{
			return settingPanel.activeSelf;
		}

		set{
			settingPanel.SetActive (value);
		}
	}

	public bool IsEnableShopPanel {
		get{
			return shopPanel.activeSelf;
		}

		set{
			shopPanel.SetActive (value);
			// Only opening refreshes the coins; closing leaves both labels as they were.
			if (value) {
				SetCoinAtShopAndIapPanel (ScoreManager.GetScoreManagerInstance.TotalCoin);
			}
		}
	}

	public bool IsEnableLoadMoreAppsPanel {
		get{
			return loadMoreAppsPanel.activeSelf;
		}

		set{
			loadMoreAppsPanel.SetActive (value);
		}
	}

	public bool IsEnableProgressPanel {
		get{
			return progressPanel.activeSelf;
		}

		set{
			progressPanel.SetActive (value);
		}
	}

	#endregion
}
