using UnityEngine;

/// <summary>
/// Scene-wide singleton holding game state, movement settings and the persisted bird choice.
/// </summary>
public class GameManager : MonoBehaviour {


	static GameManager gameManager;

	// default bool value
	private bool isGameOver = true;
	private bool isGamePause = true;

	// physics and speed 
	private float birdJumpForce = 370;
	private float birdSpeed = 3;
	private float obstacleDistance = 6f;

	/// <summary>
	/// Resets the bird speed.
	/// </summary>
	public void ResetBirdSpeed ()
	{
		// Speed depends on the chosen bird: index 0 is 4, index 1 is 3.6, all others 3, replacing
		// the default of 3.
		if (CurrentFlappyIndex == 0) {

			birdSpeed = 4f;

		} else if (CurrentFlappyIndex == 1) {
			birdSpeed = 3.6f;
		} else {
			birdSpeed = 3f;
		}
	}

	// Use this for initialization
	void Awake () {

		// Set in Awake so other scripts reading GetGameManagerInstance in their Start already see
		// it.
		gameManager = this;


	}

	void Start ()
	{
		// Runs in Start, after CurrentFlappyIndex can be read from PlayerPrefs.
		ResetBirdSpeed ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Gets the game manager instance.
	/// </summary>
	/// <value>The get game manager instance.</value>
	public static GameManager GetGameManagerInstance {
		get{
			return gameManager;
		}
	}

	/// <summary>
	/// Gets or sets a value indicating whether this instance is game over.
	/// </summary>
	/// <value><c>true</c> if this instance is game over; otherwise, <c>false</c>.</value>
	public bool IsGameOver {
		get{
			return isGameOver;
		}

		set{
			isGameOver = value;
		}
	}

	/// <summary>
	/// Gets or sets a value indicating whether this instance is game pause.
	/// </summary>
	/// <value><c>true</c> if this instance is game pause; otherwise, <c>false</c>.</value>
	public bool IsGamePause {
		get{ 

			return isGamePause;
		}

		set{
			isGamePause = value;
		}
	}


	/// <summary>
	/// Gets or sets the bird jump force.
	/// </summary>
	/// <value>The bird jump force.</value>
	public float BirdJumpForce {
		get{ 

			return birdJumpForce;
		}

		set{ 
			birdJumpForce = value;
		}
	}


	/// <summary>
	/// Gets or sets the speed of the bird.
	/// </summary>
	/// <value>The speed of the bird.</value>
	public float BirdSpeed {
		get{
			return birdSpeed;
		}

		set{
			birdSpeed = value;
		}
	}


	/// <summary>
	/// Gets or sets the obstacle distance.
	/// </summary>
	/// <value>The obstacle distance.</value>
	public float ObstacleDistance {
		get{

			return obstacleDistance;
		}

		set{
			obstacleDistance = value;
		}
	}

	/// <summary>
	/// Gets or sets the index of the current flappy.
	/// </summary>
	/// <value>The index of the current flappy.</value>
	public int CurrentFlappyIndex {
		get{

			// A missing key is written as 0 on first read, so bird one is the default.
			if (!PlayerPrefs.HasKey ("flappuIndex")) {
				PlayerPrefs.SetInt ("flappuIndex", 0);
			}
			return PlayerPrefs.GetInt ("flappuIndex");
		}

		set{

			PlayerPrefs.SetInt ("flappuIndex",value);
		}
	}

}
