using UnityEngine;
using System.Collections;

/// <summary>
/// Lays the course: obstacles from the pool, one after another, each with its coins.
/// </summary>
public class ObstacleManager : MonoBehaviour {

	static ObstacleManager obstacleManager;

	public GameObject obstacle;

	// x of the last obstacle placed, and pipes placed since the last reset
	private float lastObstacleX;
	private int pipeCounter;

	void Awake () {

		obstacleManager = this;
	}

	// Use this for initialization
	void Start () {

		// The first round gets its course here.
		ResetObstaclePositionAndPipeCounter ();
		SetNewObstacles (5, GameManager.GetGameManagerInstance.ObstacleDistance);
	}

	/// <summary>
	/// Places count obstacles, each distance on from the last one, with the gap at a random height
	/// between -2 and 2. Every tenth pipe speeds the bird up.
	/// </summary>
	public void SetNewObstacles (int count, float distance)
	{
		for (int i = 0; i < count; i++) {
			lastObstacleX += distance;
			GameObject go = PoolManager.GetPoolManagerInstance.GetObjectFromPool (obstacle);
			go.transform.position = new Vector3 (lastObstacleX, Random.Range (-2f, 2f), 0f);
			go.SetActive (true);
			CoinManager.GetCoinManagerInstance.SetNewCoin (go.transform.position);

			pipeCounter++;
			if (pipeCounter % 10 == 0) {
				BirdScript.GetBirdMangerInstance.IncreaseBirdSpeed (0.2f);
			}
		}
	}

	public void ReCycleObstacle (GameObject placed, float delay)
	{
		StartCoroutine (ReCycleAfter (placed, delay));
	}

	/// <summary>
	/// The next obstacle goes one obstacle distance ahead of the camera.
	/// </summary>
	public void ResetObstaclePositionAndPipeCounter ()
	{
		lastObstacleX = Camera.main.transform.position.x;
		pipeCounter = 0;
	}

	IEnumerator ReCycleAfter (GameObject placed, float delay)
	{
		// With no delay the obstacle goes back to the pool at once.
		if (delay > 0) {
			yield return new WaitForSeconds (delay);
		}
		PoolManager.GetPoolManagerInstance.ReCycleGameObject (placed);
	}

	#region Getter&Setter

	public static ObstacleManager GetObstacleManagerInstance {
		get{
			return obstacleManager;
		}
	}

	#endregion
}
