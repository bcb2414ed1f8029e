using UnityEngine;

public class GamePlayUIManager : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Raises the laser power button click event in game play panel.
	/// </summary>
	public void OnLaserPowerButtonClick ()
	{
		// A laser is only spent while a round is running; without lasers the bird and input stop
		// while the alert is shown.
		if (ShopManager.GetShopManagerInstance.Lasers > 0) {

			if (!GameManager.GetGameManagerInstance.IsGameOver) {

				PowerUpsManager.GetPowerManagerInstance.IsLaserPower = true;
				ShopManager.GetShopManagerInstance.Lasers--;
				AudioManager.GetAudioManagerInstance.OnLaserThrow ();
			}

		} else {
			BirdScript.GetBirdMangerInstance.StopBird ();
			InputManager.GetInputMangerInstance.IsGetInput = false;

			UiManager.GetUiManagerInstance.ShowAlertPanel ("Flappy Magic Bird ", "You Don't Have Laser. Do You Want To Buy? ");
		}
	}
}
