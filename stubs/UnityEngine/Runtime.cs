// Stand-in for the Unity engine: time, input, screen, camera, saved settings, physics bodies, audio
// and downloads. There is no sound device and no renderer: audio prints what it would play.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public static class Input
	{
		internal static bool down;

		public static bool GetMouseButtonDown (int button)
		{
			return button == 0 && down;
		}
	}

	public static class Screen
	{
		public static int width {
			get {
				return 480;
			}
		}

		public static int height {
			get {
				return 800;
			}
		}
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;

		/// <summary>
		/// The active camera on an object tagged MainCamera, or null.
		/// </summary>
		public static Camera main {
			get {
				foreach (GameObject go in GameObject.FindGameObjectsWithTag ("MainCamera")) {
					Camera camera = go.GetComponent<Camera> ();
					if (camera != null && camera.enabled) {
						return camera;
					}
				}
				return null;
			}
		}

		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			Vector3 centre = transform.position;
			float halfWidth = orthographicSize * Screen.width / Screen.height;
			return new Vector3 (centre.x + (position.x * 2f / Screen.width - 1f) * halfWidth,
				centre.y + (position.y * 2f / Screen.height - 1f) * orthographicSize, centre.z + position.z);
		}

		internal bool Sees (Vector3 position)
		{
			Vector3 centre = transform.position, corner = ScreenToWorldPoint (new Vector3 (Screen.width, Screen.height, 0f));
			return Math.Abs (position.x - centre.x) <= corner.x - centre.x && Math.Abs (position.y - centre.y) <= corner.y - centre.y;
		}
	}

	/// <summary>
	/// Kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int> ();

		public static bool HasKey (string key)
		{
			return values.ContainsKey (key);
		}

		public static void SetInt (string key, int value)
		{
			values[key] = value;
		}

		public static int GetInt (string key)
		{
			int value;
			values.TryGetValue (key, out value);
			return value;
		}

		public static void DeleteAll ()
		{
			values.Clear ();
		}
	}

	/// <summary>
	/// The stand-in plays the device, not the editor.
	/// </summary>
	public static class Application
	{
		public static bool isEditor {
			get {
				return false;
			}
		}

		public static int loadedLevel {
			get {
				return 0;
			}
		}

		/// <summary>
		/// The scene reloads at the end of the frame.
		/// </summary>
		public static void LoadLevel (int index)
		{
			Engine.reload = true;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	/// <summary>
	/// Stepped by each frame: gravity, then velocity. AddForce works as Unity's default force mode over
	/// one 0.02 s physics step.
	/// </summary>
	public class Rigidbody2D : Component
	{
		public float gravityScale = 1f, mass = 1f;
		public Vector2 velocity;
		public bool isKinematic;

		public void AddForce (Vector2 force)
		{
			velocity = velocity + force * (0.02f / mass);
		}
	}

	public class Collider2D : Behaviour
	{
	}

	public class Collision2D
	{
		public Collision2D (GameObject other)
		{
			gameObject = other;
		}

		public GameObject gameObject { get; private set; }
	}

	public class AudioClip : Object
	{
		public AudioClip (string name)
		{
			this.name = name;
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;

		public void Play ()
		{
			Debug.Log ("Music: " + clip.name + (loop ? " (looping)" : ""));
		}

		public void Stop ()
		{
			Debug.Log ("Music stopped");
		}

		public void PlayOneShot (AudioClip sound)
		{
			Debug.Log ("Sound: " + sound.name);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// A GET through HttpClient, with the proxy that the http_proxy setting names when it is set; a
	/// coroutine that yields it resumes once the download has ended.
	/// </summary>
	public class WWW
	{
		readonly Task<string> download;

		public WWW (string url)
		{
			HttpClientHandler handler = new HttpClientHandler ();
			string proxy = Environment.GetEnvironmentVariable ("http_proxy");
			if (!string.IsNullOrEmpty (proxy)) {
				handler.Proxy = new WebProxy (proxy);
			}
			download = new HttpClient (handler).GetStringAsync (url);
		}

		internal bool isDone {
			get {
				return download.IsCompleted;
			}
		}

		/// <summary>
		/// Why the request failed, null when it did not: HttpClient ends a timed-out request as cancelled.
		/// </summary>
		public string error {
			get {
				if (download.IsFaulted) {
					return download.Exception.GetBaseException ().Message;
				}
				return download.IsCanceled ? "The request timed out" : null;
			}
		}

		/// <summary>
		/// The body, empty when the request failed.
		/// </summary>
		public string text {
			get {
				return download.IsCompletedSuccessfully ? download.Result : "";
			}
		}
	}
}
