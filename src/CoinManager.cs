/*
 * Places groups of pooled coin prefabs ahead of the camera. SetNewCoin lays out one group of four,
 * and PestCoinLinearly repeats groups along x while shifting their height band every five steps.
 * The four prefabs are registered with the pool in Start, so coins[] needs at least four entries.
 */
using UnityEngine;

public class CoinManager : MonoBehaviour {

	private static CoinManager coinManager;
	//your generated objects prefabs
	public GameObject[] coins; 

	Vector2 cameraTransform;
	float oldCameraY, maxCoinY, minCoinY;

	/// <summary>
	/// The group is coins[0] at position, then coins[1] half an obstacle distance ahead, then
	/// coins[2] 2 units above that and coins[3] 2 units below it, since y goes up by 2 and then
	/// down by 4.
	/// </summary>
	public void SetNewCoin(Vector3 position)
	{
		GameObject go  = PoolManager.GetPoolManagerInstance.GetObjectFromPool(coins[0]);
		go.transform.position = position;
		go.SetActive(true);

		GameObject go1  = PoolManager.GetPoolManagerInstance.GetObjectFromPool(coins[1]);
		position.x+= GameManager.GetGameManagerInstance.ObstacleDistance/2;
		go1.transform.position = position;
		go1.SetActive(true);

		GameObject go2  = PoolManager.GetPoolManagerInstance.GetObjectFromPool(coins[2]);
		position.y+= 2f;
		go2.transform.position = position;
		go2.SetActive(true);

		GameObject go3  = PoolManager.GetPoolManagerInstance.GetObjectFromPool(coins[3]);
		position.y-= 4f;
		go3.transform.position = position;
		go3.SetActive(true);
	}

	/// <summary>
	/// Makes one group at the camera, then one per step of distance along x. At i = 5, 10 and so on
	/// it picks a band of +3, 0 or −3 times distance and adds three easing groups. For example, 12
	/// steps give 1 + 12 + 6 = 19 groups, which is 76 coins.
	/// </summary>
	public void PestCoinLinearly(int noOfCoins, int distance)
	{
		//Get the main camera transform
		cameraTransform = Camera.main.transform.position;
		//This will define how many coins will be generated without changing y value of coins
		int noOfNextTime = 5;
		float startCameraY = cameraTransform.y;

		SetNewCoin(cameraTransform);

		for(int i=0; i<noOfCoins ; i++){
			if(i==noOfNextTime){

				noOfNextTime+=5;
				oldCameraY = cameraTransform.y;
				float rand = Random.Range(0, 3);

				if(rand==0)
				{
                    cameraTransform.y = startCameraY + distance * 3;
				}
				else if(rand==1)
				{
					cameraTransform.y = startCameraY ;
				}
				else if(rand==2)
				{
                    cameraTransform.y = startCameraY - distance * 3;
				}

				float height = cameraTransform.y;

				for(int j=0; j<3; j++)
				{
					cameraTransform.x+=distance;
					// Each easing step moves 16% of the remaining gap. For example, going from 0
					// toward 6 gives 0.96, then 1.77, then 2.44. Later groups keep that eased y,
					// not the band height.
					cameraTransform.y = Mathf.Lerp(oldCameraY, height, 0.16f);

					SetNewCoin(cameraTransform);
					oldCameraY = cameraTransform.y;

				}

			}

            cameraTransform.x+=distance;
			SetNewCoin(cameraTransform);
		}
	}
	
	#region Getter&Setter


	void Awake () {

		coinManager = this;
	}

	// Use this for initialization
	void Start () {

		PoolManager.GetPoolManagerInstance.AddGameObjectToPool(coins, 4);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public static CoinManager GetCoinManagerInstance{
		get
		{
			return coinManager;
		}
	}
	#endregion


}
