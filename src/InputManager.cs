using UnityEngine;
using System.Collections;

/// <summary>
/// Turns screen taps into bird jumps while input is allowed.
/// </summary>
public class InputManager : MonoBehaviour {


	private static InputManager inputMangerInstance;

	private GameManager gameManager;
	private bool isGetInput;

	private UiManager uiManger;
	
	// Use this for initialization
	void Awake () {

		inputMangerInstance = this;
	
	}

	void Start ()
	{
		gameManager = GameManager.GetGameManagerInstance;
		uiManger = UiManager.GetUiManagerInstance;
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetMouseButtonDown (0) && isGetInput) {

			// The first tap after Tap To Play also hides that prompt; in both cases the bird
			// starts and scoring turns on.
			if(uiManger.IsEnableTapToPlay){
				uiManger.IsEnableTapToPlay = false;
				BirdScript.GetBirdMangerInstance.StartBird ();
				ScoreManager.GetScoreManagerInstance.IsIncrementScore = true;
			}else{
				BirdScript.GetBirdMangerInstance.StartBird ();
				ScoreManager.GetScoreManagerInstance.IsIncrementScore = true;
			}

			// Every allowed tap jumps with the force from GameManager.
			BirdScript.GetBirdMangerInstance.DoJump (gameManager.BirdJumpForce);
				
			}
	}

	/// <summary>
	/// Gets the input manger instance.
	/// </summary>
	/// <value>The get input manger instance.</value>
	public static InputManager GetInputMangerInstance {
		get{

			return inputMangerInstance;
		}
	}

	/// <summary>
	/// Gets or sets a value indicating whether this instance is get input.
	/// </summary>
	/// <value><c>true</c> if this instance is get input; otherwise, <c>false</c>.</value>
	public bool IsGetInput {
		get{
			return isGetInput;
		}

		set{

			// Enabling waits 0.3 s before accepting taps, while disabling takes effect at once and
			// cancels a pending enable.
			if (value) {

				StartCoroutine (GetInputAfterSomeTime (.3f));

			} else {
				StopAllCoroutines ();
				isGetInput = false;
			}

		}
	}

	/// <summary>
	/// Gets the input after some time.
	/// </summary>
	/// <returns>The input after some time.</returns>
	/// <param name="waitTime">Wait time.</param>
	private IEnumerator GetInputAfterSomeTime (float waitTime)
	{
		yield return new WaitForSeconds (waitTime);
			isGetInput = true;	
	}



}
