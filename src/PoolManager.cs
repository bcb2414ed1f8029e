using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Keeps inactive copies of prefabs for reuse; an inactive copy is a free one.
/// </summary>
public class PoolManager : MonoBehaviour {

	static PoolManager poolManager;

	// copies made, by the prefab they were made from
	Dictionary<GameObject, List<GameObject>> pool = new Dictionary<GameObject, List<GameObject>>();

	void Awake () {

		poolManager = this;
	}

	public void AddGameObjectToPool (GameObject[] prefabs, int count)
	{
		foreach (GameObject prefab in prefabs) {
			for (int i = 0; i < count; i++) {
				ReCycleGameObject (NewCopy (prefab));
			}
		}
	}

	/// <summary>
	/// An inactive copy of the prefab, a new one when none is free. The caller places and activates
	/// it.
	/// </summary>
	public GameObject GetObjectFromPool (GameObject prefab)
	{
		if (pool.ContainsKey (prefab)) {
			foreach (GameObject go in pool[prefab]) {
				if (!go.activeSelf) {
					return go;
				}
			}
		}
		return NewCopy (prefab);
	}

	public void ReCycleGameObject (GameObject go)
	{
		go.SetActive (false);
	}

	public void RecycleAllGameObject ()
	{
		foreach (List<GameObject> copies in pool.Values) {
			foreach (GameObject go in copies) {
				ReCycleGameObject (go);
			}
		}
	}

	GameObject NewCopy (GameObject prefab)
	{
		if (!pool.ContainsKey (prefab)) {
			pool.Add (prefab, new List<GameObject> ());
		}
		GameObject go = Instantiate (prefab) as GameObject;
		pool[prefab].Add (go);
		return go;
	}

	#region Getter&Setter

	public static PoolManager GetPoolManagerInstance {
		get{
			return poolManager;
		}
	}

	#endregion
}
