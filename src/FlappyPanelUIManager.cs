/*
 * Drives the bird-selection panel. Each time the panel is enabled it reads the coin total and the
 * unlock flags, then rewrites the remaining-cost labels, the lock overlays and the button captions
 * for each bird. RefreshFlappy fixes the order of the three display passes. OnSelectButtonClick
 * either switches to an unlocked bird, spends coins to unlock one, or opens the in-app purchase
 * panel, and then refreshes the panel. Switching birds stores the bird's index, activates that
 * bird and reloads the current scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class FlappyPanelUIManager : MonoBehaviour {
	
	private AchivementManager achivements;
	private ScoreManager scoreManager;
	public Text totalCoinText;
	/// <summary>
	/// Remaining-cost labels and lock overlays exist only for birds two to five, because bird one
	/// has no price on this panel.
	/// </summary>
	public Text flappyTwoRemainCoinText;
	public Text flappyThreeRemainCoinText;
	public Text flappyFourRemainCoinText;
	public Text flappyFiveRemainCoinText;

	public Text flappyOneSelectButtonText;
	public Text flappyTwoSelectButtonText;
	public Text flappyThreeSelectButtonText;
	public Text flappyFourSelectButtonText;
	public Text flappyFiveSelectButtonText;

	public GameObject lockPanelTwo;
	public GameObject lockPanelThree;
	public GameObject lockPanelFour;
	public GameObject lockPanelFive;

	// Use this for initialization
	void OnEnable () {

		// Both instances must already exist when the panel is enabled, because SetFlappyDetail and
		// OnSelectButtonClick read them directly.
		achivements = AchivementManager.GetAchivementManagerInstance;
		scoreManager = ScoreManager.GetScoreManagerInstance;

		RefreshFlappy ();
	}

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Refreshs the flappy.
	/// </summary>
	public void RefreshFlappy ()
	{
		// Order matters: SetCurrentFlappySelected runs last, so its "Selected" caption replaces
		// the "Select" that SetButtonTextSelectOrUnlock wrote for the current bird.
		SetFlappyDetail ();
		SetButtonTextSelectOrUnlock ();
		SetCurrentFlappySelected ();
	}

	/// <summary>
	/// Sets the flappy detail.
	/// </summary>
	public void SetFlappyDetail ()
	{
		totalCoinText.text = "Coins : " + scoreManager.TotalCoin;

		int remainCoinPriceToBuy = 0;
		// This is price minus coins, so a positive value is the amount still missing. With a price
		// of 500 and 300 coins it gives 200 and shows "Remain : 200". With 800 coins it gives -300
		// and falls through to "Remain : 0". Stats index 1 belongs to bird two, which matches the
		// birdIndex that OnSelectButtonClick uses.
		remainCoinPriceToBuy = (achivements.GetFlappyStastic (1) ["coins"]) - scoreManager.TotalCoin;

		// flappy two
		if (achivements.IsUnloackFlappyTwo) {
			// The unlock check comes first, so an unlocked bird shows a grey "Unlocked" and loses
			// its overlay instead of showing a cost.
			flappyTwoRemainCoinText.text = "Unlocked";
			flappyTwoRemainCoinText.color = Color.grey;
			lockPanelTwo.SetActive (false);

		} else if (remainCoinPriceToBuy > 0) {
			flappyTwoRemainCoinText.text = "Remain : " + remainCoinPriceToBuy;
		} else {
			flappyTwoRemainCoinText.text = "Remain : 0";
		}


		//flappy three
		remainCoinPriceToBuy = (achivements.GetFlappyStastic (2) ["coins"]) - scoreManager.TotalCoin;
		if (achivements.IsUnloackFlappyThree) {
			flappyThreeRemainCoinText.text = "Unlocked";
			flappyThreeRemainCoinText.color = Color.grey;
			lockPanelThree.SetActive (false);

		} else if (remainCoinPriceToBuy > 0) {
			flappyThreeRemainCoinText.text = "Remain : " + remainCoinPriceToBuy;
		} else {
			flappyThreeRemainCoinText.text = "Remain : 0";
		}	



		//flappy four
		remainCoinPriceToBuy = (achivements.GetFlappyStastic (3) ["coins"]) - scoreManager.TotalCoin;
		if (achivements.IsUnloackFlappyFour) {
			flappyFourRemainCoinText.text = "Unlocked";
			flappyFourRemainCoinText.color = Color.grey;
			lockPanelFour.SetActive (false);

		} else if (remainCoinPriceToBuy > 0 && (!achivements.IsUnloackFlappyFour)) {
			flappyFourRemainCoinText.text = "Remain : " + remainCoinPriceToBuy;

		} else {
			flappyFourRemainCoinText.text = "Remain : 0";
		}



		// flappy five
		remainCoinPriceToBuy = (achivements.GetFlappyStastic (4) ["coins"]) - scoreManager.TotalCoin;
		if (achivements.IsUnloackFlappyFive) {
			flappyFiveRemainCoinText.text = "Unlocked";
			flappyFiveRemainCoinText.color = Color.grey;
			lockPanelFive.SetActive (false);

		} else if (remainCoinPriceToBuy > 0) {
			flappyFiveRemainCoinText.text = "Remain : " + remainCoinPriceToBuy;
		} else {
			flappyFiveRemainCoinText.text = "Remain : 0";
		}	


	}

	/// <summary>
	/// Sets the current flappy selected.
	/// </summary>
	private void SetCurrentFlappySelected ()
	{
		// The index is read from PlayerPrefs through GameManager, so it survives the scene reload
		// that ChangeFlappy does. A value outside 0 to 4 marks no button.
		int flappyIndex = GameManager.GetGameManagerInstance.CurrentFlappyIndex;

		if (flappyIndex == 0) {
			flappyOneSelectButtonText.text = "Selected";
			flappyOneSelectButtonText.color = Color.gray;
		} else if (flappyIndex == 1) {

			flappyTwoSelectButtonText.text = "Selected";
			flappyTwoSelectButtonText.color = Color.gray;

		} else if (flappyIndex == 2) {
			flappyThreeSelectButtonText.text = "Selected";
			flappyThreeSelectButtonText.color = Color.gray;
		} else if (flappyIndex == 3) {
			flappyFourSelectButtonText.text = "Selected";
			flappyFourSelectButtonText.color = Color.gray;
		} else if (flappyIndex == 4) {
			flappyFiveSelectButtonText.text = "Selected";
			flappyFiveSelectButtonText.color = Color.gray;
		}
		
	}

	///<summery>
	///Sets the button text select or unlock.
	///</summery>
	public void SetButtonTextSelectOrUnlock ()
	{

		// flappy two 
		if (achivements.IsUnloackFlappyTwo) {
			flappyTwoSelectButtonText.text = "Select";
		} else {
		
			// Locked birds get a yellow "Unlock" prompt. Unlocked birds keep the colour their
			// caption already has.
			flappyTwoSelectButtonText.text = "Unlock";
			flappyTwoSelectButtonText.color = Color.yellow;
		}

		// flappy three
		if (achivements.IsUnloackFlappyThree) {
			flappyThreeSelectButtonText.text = "Select";
		} else {
			
			flappyThreeSelectButtonText.text = "Unlock";
			flappyThreeSelectButtonText.color = Color.yellow;
		}
		// flappy four
		if (achivements.IsUnloackFlappyFour) {
			flappyFourSelectButtonText.text = "Select";
		} else {
			
			flappyFourSelectButtonText.text = "Unlock";
			flappyFourSelectButtonText.color = Color.yellow;
		}		
		// flappy five 
		if (achivements.IsUnloackFlappyFive) {
			flappyFiveSelectButtonText.text = "Select";
		} else {
			
			flappyFiveSelectButtonText.text = "Unlock";
			flappyFiveSelectButtonText.color = Color.yellow;
		}	
	}

	/// <summary>
	/// Raises the back button click event.
	/// </summary>
	public void OnBackButtonClick ()
	{
		AudioManager.GetAudioManagerInstance.OnButtonClickSound ();
		UiManager.GetUiManagerInstance.IsEnableFlappyPanel = false;
	}

	/// <summary>
	/// Raises the select button click event.
	/// </summary>
	/// <param name="birdIndex">Bird index.</param>
	public void OnSelectButtonClick (int birdIndex)
	{
		AudioManager.GetAudioManagerInstance.OnButtonClickSound ();
		// This is coins minus price, the reverse sign of SetFlappyDetail, so zero or more means
		// the bird is affordable. With 800 coins and a price of 500 it gives 300: the bird is
		// unlocked and 500 coins are spent. With exactly 500 coins it gives 0, and the purchase
		// still goes through.
		int remainCoinPriceToBuy = scoreManager.TotalCoin - achivements.GetFlappyStastic(birdIndex)["coins"];


		// Bird one is always selectable and costs nothing.
		if (birdIndex == 0) {
			ChangeFlappy (birdIndex);
		} else if (birdIndex == 1) {
			if (achivements.IsUnloackFlappyTwo) {
				ChangeFlappy (birdIndex);
			} else if (remainCoinPriceToBuy >= 0) {
				// Unlocking only marks the bird as owned and spends the coins. It does not select
				// the bird, so a second click is needed to switch to it.
				achivements.IsUnloackFlappyTwo = true;
				scoreManager.TotalCoin -= achivements.GetFlappyStastic (birdIndex)["coins"];
				
			} else {		
				// With too few coins the in-app purchase panel opens and nothing else changes.
				UiManager.GetUiManagerInstance.IsEnableInAppPurchasePanel = true;		
			}


		} else if (birdIndex  == 2) {
			if (achivements.IsUnloackFlappyThree) {
				ChangeFlappy (birdIndex);
			} else if (remainCoinPriceToBuy >= 0) {
				achivements.IsUnloackFlappyThree = true;
				scoreManager.TotalCoin -= achivements.GetFlappyStastic (birdIndex)["coins"];
				
			} else {		
				UiManager.GetUiManagerInstance.IsEnableInAppPurchasePanel = true;		
			}
		} else if (birdIndex == 3) {
			if (achivements.IsUnloackFlappyFour) {
				ChangeFlappy (birdIndex);
			} else if (remainCoinPriceToBuy >= 0) {
				achivements.IsUnloackFlappyFour = true;
				scoreManager.TotalCoin -= achivements.GetFlappyStastic (birdIndex)["coins"];
				
			} else {		
				UiManager.GetUiManagerInstance.IsEnableInAppPurchasePanel = true;		
			}


		} else if (birdIndex == 4) {
			
			if (achivements.IsUnloackFlappyFive) {
				ChangeFlappy (birdIndex);
			} else if (remainCoinPriceToBuy >= 0) {
				achivements.IsUnloackFlappyFive = true;
				scoreManager.TotalCoin -= achivements.GetFlappyStastic (birdIndex)["coins"];
				
			} else {		
				UiManager.GetUiManagerInstance.IsEnableInAppPurchasePanel = true;		
			}
		}

		// Redraws the labels and captions so an unlock or a change in coins shows at once.
		RefreshFlappy ();

	}

	/// <summary>
	/// Changes the flappy.
	/// </summary>
	/// <param name="birdIndex">Bird index.</param>
	public void ChangeFlappy (int birdIndex)
	{
		// The index is stored before the reload, so after the scene restarts GameManager's
		// ResetBirdSpeed reads it: speed 4 for index 0, 3.6 for index 1, 3 otherwise.
		GameManager.GetGameManagerInstance.CurrentFlappyIndex = birdIndex;
		FlappyManager.GetFlappyManagerInstance.ActiveFlappy (birdIndex);

		// Reloads the scene that is currently loaded, which restarts it with the newly chosen
		// bird.
		Application.LoadLevel (Application.loadedLevel);
	}
}
