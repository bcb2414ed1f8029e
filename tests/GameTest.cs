using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Soomla.Store;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is one game at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts on a fresh load of the example's scene with nothing saved, and reads what the game
/// prints.
/// </summary>
public abstract class GameTest
{
	readonly StringWriter printed = new StringWriter ();

	protected GameTest ()
	{
		PlayerPrefs.DeleteAll ();
		foreach (FieldInfo field in typeof (StoreEvents).GetFields ()) {
			field.SetValue (null, null);
		}
		Console.SetOut (printed);
		Program.Load ();
	}

	protected string Printed {
		get {
			return printed.ToString ();
		}
	}

	protected static void Do (params string[] words)
	{
		Program.Run (words);
	}

	/// <summary>
	/// Play, then the first tap once taps count.
	/// </summary>
	protected static void StartRound ()
	{
		Do ("click", "StartUpPanelUIManager.OnPlayButtonClick", "wait", "0.3", "tap");
	}

	protected static GameObject Named (string name)
	{
		return Engine.Objects.First (go => go.name == name);
	}

	protected static bool Shown (string name)
	{
		return Named (name).activeInHierarchy;
	}

	protected static string Label (string name)
	{
		return Named (name).GetComponent<Text> ().text;
	}

	protected static GameObject[] Active (string tag)
	{
		return GameObject.FindGameObjectsWithTag (tag);
	}

	/// <summary>
	/// Where the active obstacles stand on x, counted from the given x.
	/// </summary>
	protected static float[] ObstaclesX (float from)
	{
		return Active ("new_obstacle").Select (marker => MathF.Round (marker.transform.position.x - from, 3)).OrderBy (x => x).ToArray ();
	}

	protected static Rigidbody2D Bird {
		get {
			return BirdScript.GetBirdMangerInstance.GetComponent<Rigidbody2D> ();
		}
	}
}
