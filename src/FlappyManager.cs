/*
 * Shows one character object from the flappy array and hides the rest, starting in Start from
 * GameManager's CurrentFlappyIndex.
 */
using UnityEngine;

public class FlappyManager : MonoBehaviour {

	static FlappyManager flappyManager;

	public GameObject[] flappy;

	void Awake () {

		flappyManager = this;
	}
	
	// Use this for initialization
	void Start () {

		ActiveFlappy(GameManager.GetGameManagerInstance.CurrentFlappyIndex);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void ActiveFlappy(int flappyIndex)
	{
		// The position is read from the object at GameManager's current index before switching. If
		// this is called before that index is updated, the new character takes the old one's
		// place.
		Vector3 position = flappy[GameManager.GetGameManagerInstance.CurrentFlappyIndex].transform.position;
		for(int i=0 ; i<flappy.Length; i++)
		{
			if(flappyIndex == i)
			{
				flappy[i].SetActive(true);
				flappy[i].transform.position = position;
			}
			else
			{
				flappy[i].SetActive(false);
			}
		}
	}

	#region Getter&Setter
	public static FlappyManager GetFlappyManagerInstance{
		get
		{
			return flappyManager;
		}
	}
	#endregion
}
