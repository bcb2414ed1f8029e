/*
 * Pulls a pooled coin toward the bird at 10 units per second while the magnet power is on and the
 * coin is within 5 units. It returns the coin to the pool once no camera renders it.
 */
using UnityEngine;

public class CoinScript : MonoBehaviour {

	PowerUpsManager powerManager;
	BirdScript birdManager;
	// Use this for initialization
	void Start () {

		powerManager = PowerUpsManager.GetPowerManagerInstance;
		birdManager = BirdScript.GetBirdMangerInstance;
	}
	
	// Update is called once per frame
	void Update () {

		if(powerManager.IsMagnetPower && Vector3.Distance(gameObject.transform.position, birdManager.GetBirdPosition) < 5)
		{
			gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, birdManager.GetBirdPosition, Time.deltaTime*10);
		}
	}

	void OnBecameInvisible()
	{
		PoolManager.GetPoolManagerInstance.ReCycleGameObject(gameObject);
	}
}
