using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// Counts the round's score from the bird's forward movement and keeps the coins and the high score
/// in PlayerPrefs.
/// </summary>
public class ScoreManager : MonoBehaviour {

	static ScoreManager scoreManager;

	public enum CameraPosition { TOP_CENTER }

	public Text scoreText, coinText;

	// distance flown this round; one point a unit
	private float distance;
	private float lastBirdX;
	private bool isIncrementScore;

	void Awake () {

		scoreManager = this;
	}

	// Use this for initialization
	void Start () {

		ResetScore ();
		IncrementCoin ("Coins", 0);
	}
	
	// Update is called once per frame
	void Update () {

		// Only forward movement counts, and only while scoring is on.
		float birdX = BirdScript.GetBirdMangerInstance.GetBirdPosition.x;
		if (isIncrementScore && birdX > lastBirdX) {
			distance += birdX - lastBirdX;
			scoreText.text = "" + Score;
		}
		lastBirdX = birdX;
	}

	public void IncrementCoin (string key, int amount)
	{
		PlayerPrefs.SetInt (key, PlayerPrefs.GetInt (key) + amount);
		coinText.text = "" + TotalCoin;
	}

	/// <summary>
	/// A score above the high score becomes the high score.
	/// </summary>
	public void SaveScore ()
	{
		if (Score > HighScore) {
			PlayerPrefs.SetInt ("highScore", Score);
		}
	}

	public void ResetScore ()
	{
		distance = 0;
		scoreText.text = "" + Score;
	}

	public void AnimateCoin (GameObject coin, CameraPosition position, float time, bool recycle)
	{
		StartCoroutine (MoveCoin (coin, time, recycle));
	}

	/// <summary>
	/// Moves the coin to the top centre of the camera's view in the given time, then hands it back to
	/// the pool when recycle is true.
	/// </summary>
	IEnumerator MoveCoin (GameObject coin, float time, bool recycle)
	{
		Vector3 from = coin.transform.position;
		float i = 0f;
		while (i < 1f) {
			i += Time.deltaTime / time;
			Vector3 to = Camera.main.ScreenToWorldPoint (new Vector2 (Screen.width / 2, Screen.height));
			to.z = from.z;
			coin.transform.position = Vector3.Lerp (from, to, i);
			yield return null;
		}
		if (recycle) {
			PoolManager.GetPoolManagerInstance.ReCycleGameObject (coin);
		}
	}

	#region Getter&Setter

	public static ScoreManager GetScoreManagerInstance {
		get{
			return scoreManager;
		}
	}

	public int Score {
		get{
			return (int)distance;
		}
	}

	public bool IsIncrementScore {
		get{
			return isIncrementScore;
		}

		set{
			isIncrementScore = value;
		}
	}

	public int TotalCoin
	{
		set{
			PlayerPrefs.SetInt("Coins", value);
		}
		get{
			if(!PlayerPrefs.HasKey("Coins"))
			{
				PlayerPrefs.SetInt("Coins", 0);
			}
			return PlayerPrefs.GetInt("Coins");
		}
	}

	public int HighScore
	{
		get{
			if(!PlayerPrefs.HasKey("highScore"))
			{
				PlayerPrefs.SetInt("highScore", 0);
			}
			return PlayerPrefs.GetInt("highScore");
		}
	}

	#endregion
}
