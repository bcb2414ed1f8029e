using UnityEngine;

public class DontDestroyOnLoadManager : MonoBehaviour {

	public GameObject inAppPurchaseInstance, socialPlateformManager;
	// Use this for initialization
	void Start () {

		// Spawns the purchase object only when nothing with its tag exists, so reloading the scene
		// doesn't make duplicates.
		if(GameObject.FindGameObjectWithTag(inAppPurchaseInstance.tag)==null)
		{
			GameObject inApp = Instantiate(inAppPurchaseInstance) as GameObject;
			inApp.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
