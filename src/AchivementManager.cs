/*
 * Holds the player's persistent progress counters and character unlock flags, plus a fixed table
 * of targets for each character, and exposes them through a single instance stored in Awake. Awake
 * records the instance and Start fills the target table, so GetFlappyStastic returns nothing
 * useful until Start has run. The counters and flags read and write PlayerPrefs directly on every
 * access, so values survive restarts and no field caches them.
 */
using UnityEngine;
using System.Collections.Generic;

public class AchivementManager : MonoBehaviour {

	static AchivementManager achivementManager;

	/// <summary>
	/// Five target tables, in list order from index 0 to 4, built once in Start; each maps a
	/// counter name such as "coins" or "games" to the amount it needs.
	/// </summary>
	List<Dictionary<string, int>> flappyDictionary = new List<Dictionary<string, int>>();


	void Awake()
	{
		achivementManager = this;
	}
	// Use this for initialization
	void Start () {

		Dictionary<string, int> dictionary1 = new Dictionary<string, int>();
		dictionary1.Add("coins", 0);

		Dictionary<string, int> dictionary2 = new Dictionary<string, int>();
		dictionary2.Add("coins", 1000);

		Dictionary<string, int> dictionary3 = new Dictionary<string, int>();
		dictionary3.Add("coins", 10000);
		dictionary3.Add("magnets", 25);
		dictionary3.Add("hearts", 25);


		Dictionary<string, int> dictionary4 = new Dictionary<string, int>();
		dictionary4.Add("coins", 25000);
		dictionary4.Add("games", 100);
		dictionary4.Add("lasers", 50);

		Dictionary<string, int> dictionary5 = new Dictionary<string, int>();
		dictionary5.Add("coins", 50000);
		dictionary5.Add("games", 200);
		dictionary5.Add("protectors", 70);

		flappyDictionary.Add(dictionary1);
		flappyDictionary.Add(dictionary2);
		flappyDictionary.Add(dictionary3);
		flappyDictionary.Add(dictionary4);
		flappyDictionary.Add(dictionary5);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Any index outside 0 to 4, or any call before Start has filled the list, throws
	/// ArgumentOutOfRangeException. The returned dictionary is the stored one, so a caller that
	/// edits it changes the table.
	/// </summary>
	public Dictionary<string, int> GetFlappyStastic(int index)
	{
		return flappyDictionary[index];
	}

	#region setter

	public static  AchivementManager GetAchivementManagerInstance
	{
		get{
			return achivementManager;
		}
	}

	public int TotalMagnet
	{
		set{
			PlayerPrefs.SetInt("totalMagnet", value);
		}
		get{
			// When the key is missing the getter first writes 0, so a plain read also creates the
			// saved entry; the other counters follow the same pattern.
			if(!PlayerPrefs.HasKey("totalMagnet"))
			{
				PlayerPrefs.SetInt("totalMagnet", 0);
			}
			return PlayerPrefs.GetInt("totalMagnet");
		}
	}


	public int TotalHearts
	{
		set{
			PlayerPrefs.SetInt("totalHeart", value);
		}
		get{
			if(!PlayerPrefs.HasKey("totalHeart"))
			{
				PlayerPrefs.SetInt("totalHeart", 0);
			}
			return PlayerPrefs.GetInt("totalHeart");
		}
	}

	public int TotalGames
	{
		set{
			PlayerPrefs.SetInt("totalGames", value);
		}
		get{
			if(!PlayerPrefs.HasKey("totalGames"))
			{
				PlayerPrefs.SetInt("totalGames", 0);
			}
			return PlayerPrefs.GetInt("totalGames");
		}
	}

	public int TotalLasers
	{
		set{
			PlayerPrefs.SetInt("totalLasers", value);
		}
		get{
			if(!PlayerPrefs.HasKey("totalLasers"))
			{
				PlayerPrefs.SetInt("totalLasers", 0);
			}
			return PlayerPrefs.GetInt("totalLasers");
		}
	}

	public int TotalProtectors
	{
		set{
			PlayerPrefs.SetInt("totalProtectors", value);
		}
		get{
			if(!PlayerPrefs.HasKey("totalProtectors"))
			{
				PlayerPrefs.SetInt("totalProtectors", 0);
			}
			return PlayerPrefs.GetInt("totalProtectors");
		}
	}

	/// <summary>
	/// Stored as 1 or 0 under its own key; a missing key is saved as 0 and read as locked, and any
	/// nonzero stored value reads as unlocked.
	/// </summary>
	public bool IsUnloackFlappyTwo
	{
		set{
			if(value)
			{
				PlayerPrefs.SetInt("f2", 1);
			}
			else{
				PlayerPrefs.SetInt("f2", 0);
			}
		}
		get{
			if(!PlayerPrefs.HasKey("f2"))
			{
				PlayerPrefs.SetInt("f2", 0);
			}
			if(PlayerPrefs.GetInt("f2") == 0)
			{
				return false;
			}
			return true;
		}
	}

	public bool IsUnloackFlappyThree
	{
		set{
			if(value)
			{
				PlayerPrefs.SetInt("f3", 1);
			}
			else{
				PlayerPrefs.SetInt("f3", 0);
			}
		}
		get{
			if(!PlayerPrefs.HasKey("f3"))
			{
				PlayerPrefs.SetInt("f3", 0);
			}
			if(PlayerPrefs.GetInt("f3") == 0)
			{
				return false;
			}
			return true;
		}
	}

	public bool IsUnloackFlappyFour
	{
		set{
			if(value)
			{
				PlayerPrefs.SetInt("f4", 1);
			}
			else{
				PlayerPrefs.SetInt("f4", 0);
			}
		}
		get{
			if(!PlayerPrefs.HasKey("f4"))
			{
				PlayerPrefs.SetInt("f4", 0);
			}
			if(PlayerPrefs.GetInt("f4") == 0)
			{
				return false;
			}
			return true;
		}
	}

	public bool IsUnloackFlappyFive
	{
		set{
			if(value)
			{
				PlayerPrefs.SetInt("f5", 1);
			}
			else{
				PlayerPrefs.SetInt("f5", 0);
			}
		}
		get{
			if(!PlayerPrefs.HasKey("f5"))
			{
				PlayerPrefs.SetInt("f5", 0);
			}
			if(PlayerPrefs.GetInt("f5") == 0)
			{
				return false;
			}
			return true;
		}
	}

	#endregion
}
