using UnityEngine;

/// <summary>
/// Holds no logic yet; its Unity callbacks are empty.
/// </summary>
public class GameUIManager : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
