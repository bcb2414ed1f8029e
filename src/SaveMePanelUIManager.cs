using UnityEngine;

/// <summary>
/// The panel shown after an obstacle hit: the round goes on from the bird's place, or ends.
/// </summary>
public class SaveMePanelUIManager : MonoBehaviour {

	/// <summary>
	/// Raises the save me button click event. The score is kept.
	/// </summary>
	public void OnSaveMeButtonClick ()
	{
		AudioManager.GetAudioManagerInstance.OnButtonClickSound ();
		AudioManager.GetAudioManagerInstance.OnSaveMe ();
		UiManager.GetUiManagerInstance.IsEnableSaveMePanel = false;
		BirdScript.GetBirdMangerInstance.ResetBird ();
		BirdScript.GetBirdMangerInstance.SaveMeParticleEffect ();
		GameManager.GetGameManagerInstance.IsGameOver = false;
		InputManager.GetInputMangerInstance.IsGetInput = true;
		UiManager.GetUiManagerInstance.IsEnableTapToPlay = true;
	}

	/// <summary>
	/// Raises the close button click event.
	/// </summary>
	public void OnCloseButtonClick ()
	{
		AudioManager.GetAudioManagerInstance.OnButtonClickSound ();
		UiManager.GetUiManagerInstance.IsEnableSaveMePanel = false;
		UiManager.GetUiManagerInstance.IsEnableGameOverPanel = true;
	}
}
