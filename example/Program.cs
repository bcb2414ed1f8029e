// The start: does the engine's part. It loads the scene, runs frames and feeds the game what a player
// does (taps, button clicks, contacts), and prints the screen after each command.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	const float FrameTime = 1f / 60f;
	static readonly string[] commands = { "wait", "tap", "click", "touch", "show" };
	// the program plays in real time; the tests run frames as fast as they can
	static bool realTime;

	/// <summary>
	/// Commands come from the arguments, else one a line from standard input.
	/// </summary>
	public static void Main (string[] args)
	{
		realTime = true;
		Load ();
		if (args.Length > 0) {
			Run (args);
		} else {
			for (string line; (line = Console.ReadLine ()) != null;) {
				Run (line.Split (' ', StringSplitOptions.RemoveEmptyEntries));
			}
		}
	}

	/// <summary>
	/// Loads the scene and runs its first frame.
	/// </summary>
	public static void Load ()
	{
		Engine.LoadScene (Scene.Build);
		Engine.Frame (FrameTime);
		Show ();
	}

	public static void Run (params string[] words)
	{
		for (int i = 0; i < words.Length; i++) {
			switch (words[i]) {
			case "wait":
				for (int frames = (int)Math.Round (float.Parse (words[++i], CultureInfo.InvariantCulture) * 60); frames > 0; frames--) {
					Engine.Frame (FrameTime);
					if (realTime) {
						Thread.Sleep (TimeSpan.FromSeconds (FrameTime));
					}
				}
				break;
			case "tap":
				Engine.Tap ();
				Engine.Frame (FrameTime);
				break;
			case "click":
				string target = words[++i];
				string value = i + 1 < words.Length && !commands.Contains (words[i + 1]) ? words[++i] : null;
				Click (target, value);
				Engine.Frame (FrameTime);
				break;
			case "touch":
				Touch (words[++i]);
				Engine.Frame (FrameTime);
				break;
			case "show":
				break;
			default:
				Console.WriteLine ("Unknown command: " + words[i]);
				continue;
			}
			Show ();
		}
	}

	/// <summary>
	/// A UI button: calls the method or sets or reads the property on the scene's component of that
	/// type, an active one first, and prints what it returns.
	/// </summary>
	static void Click (string target, string value)
	{
		string typeName = target.Substring (0, target.IndexOf ('.')), member = target.Substring (target.IndexOf ('.') + 1);
		MonoBehaviour component = Engine.Objects.SelectMany (go => go.GetComponents<MonoBehaviour> ())
			.Where (script => script.GetType ().Name == typeName).OrderBy (script => !script.gameObject.activeInHierarchy).FirstOrDefault ();
		if (component == null) {
			Console.WriteLine ("No " + typeName + " in the scene");
			return;
		}
		MethodInfo method = component.GetType ().GetMethod (member);
		PropertyInfo property = component.GetType ().GetProperty (member);
		object result = null;
		try {
			if (method != null) {
				ParameterInfo[] parameters = method.GetParameters ();
				result = method.Invoke (component, parameters.Length == 0 ? null : new[] { Convert.ChangeType (value, parameters[0].ParameterType, CultureInfo.InvariantCulture) });
			} else if (value != null) {
				property.SetValue (component, Convert.ChangeType (value, property.PropertyType, CultureInfo.InvariantCulture));
			} else {
				result = property.GetValue (component);
			}
		} catch (Exception e) {
			Console.WriteLine (e.InnerException ?? e);
		}
		if (result is IEnumerable && !(result is string)) {
			foreach (object item in (IEnumerable)result) {
				Console.WriteLine (item);
			}
		} else if (result != null) {
			Console.WriteLine (result);
		}
	}

	/// <summary>
	/// The active bird meets the nearest active object with the tag, unless its collider is off.
	/// </summary>
	static void Touch (string tag)
	{
		GameObject bird = BirdScript.GetBirdMangerInstance.gameObject;
		GameObject other = GameObject.FindGameObjectsWithTag (tag).OrderBy (go => Vector3.Distance (go.transform.position, bird.transform.position)).FirstOrDefault ();
		if (other == null || !bird.GetComponent<Collider2D> ().enabled) {
			return;
		}
		if (tag == "plateform") {
			bird.SendMessage ("OnCollisionEnter2D", new Collision2D (other));
		} else {
			bird.SendMessage ("OnTriggerEnter2D", other.GetComponent<Collider2D> ());
		}
	}

	/// <summary>
	/// The screen: the active panels, then each active label.
	/// </summary>
	static void Show ()
	{
		GameObject[] shown = Engine.Objects.Where (go => go.activeInHierarchy).ToArray ();
		Console.WriteLine ("[" + string.Join (", ", shown.Where (go => go.transform.parent != null && go.transform.parent.gameObject.name == "Canvas").Select (go => go.name)) + "]");
		foreach (Text label in shown.Select (go => go.GetComponent<Text> ()).Where (text => text != null)) {
			Console.WriteLine ("  " + label.gameObject.name + ": " + label.text);
		}
	}
}
