/*
 * Keeps an alert background in step with this panel's visibility and routes the alert's two
 * buttons through the shared UI, audio, game and input managers. Enabling or disabling this object
 * shows or hides the background with it.
 */
using UnityEngine;

public class AlertPanelManager : MonoBehaviour {

	public GameObject alertBackgroundPanel;
	// Use this for initialization
	void Awake () {
	
	}

	void Start()
	{
	
	}
	// Update is called once per frame
	void Update () {
	
	}

	void OnEnable () {
		alertBackgroundPanel.SetActive(true);
	}

	void OnDisable()
	{
		alertBackgroundPanel.SetActive(false);
	}

	/// <summary>
	/// Closes the alert and then opens the shop, unless the settings panel is still open.
	/// </summary>
	public void OnOkButtonClick()
	{
		AudioManager.GetAudioManagerInstance.OnButtonClickSound();
		UiManager.GetUiManagerInstance.IsEnableAlert= false;
		if(!UiManager.GetUiManagerInstance.IsEnableSettingPanel)
		UiManager.GetUiManagerInstance.IsEnableShopPanel = true;
	}

	public void OnCloseButtonClick()
	{
		AudioManager.GetAudioManagerInstance.OnButtonClickSound();
		UiManager.GetUiManagerInstance.IsEnableAlert = false;
		// Input is handed back only when the round is still running; after game over the alert
		// closes and input stays off.
		if(!GameManager.GetGameManagerInstance.IsGameOver)
		{
			InputManager.GetInputMangerInstance.IsGetInput = true;
		}
	}
}
