// The game's scene, as the scene file of the Unity project would hold it: its objects, their
// components and the references between them. Scenes are not written here, so this builds it.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
	/// <summary>
	/// It must be set before the first panel is made, since Panel parents each panel to it.
	/// </summary>
	static GameObject canvas;

	public static void Build ()
	{
		// Camera.main finds this camera by its MainCamera tag, and at x 0 the first obstacle goes
		// one obstacle distance past 0.
		GameObject camera = Make ("Main Camera", null, true, "MainCamera");
		camera.AddComponent<Camera> ();
		camera.transform.position = new Vector3 (0f, 0f, -10f);
		// Program's touch command sends a collision, not a trigger, for objects with this tag.
		GameObject ground = Make ("Ground", null, true, "plateform");
		ground.AddComponent<Collider2D> ();
		ground.transform.position = new Vector3 (0f, -4.5f, 0f);

		Add<GameManager> ();
		AudioManager audio = Add<AudioManager> ();
		audio.gameObject.AddComponent<AudioSource> ();
		audio.gameObject.AddComponent<AudioSource> ();
		// Each public AudioClip field of AudioManager gets a clip named after the field.
		foreach (FieldInfo field in typeof (AudioManager).GetFields ()) {
			if (field.FieldType == typeof (AudioClip)) {
				field.SetValue (audio, new AudioClip (field.Name));
			}
		}
		Add<AchivementManager> ();
		ScoreManager score = Add<ScoreManager> ();
		Add<PoolManager> ();
		Add<PowerUpsManager> ();
		Add<ShopManager> ();
		Add<InputManager> ();
		// These are four inactive coins, each tagged with its own name.
		Add<CoinManager> ().coins = new GameObject[] { Coin ("coin"), Coin ("coin2"), Coin ("coin3"), Coin ("coin4") };
		// The obstacle stays inactive as the template the pool copies; its parts are active, so a
		// copy shows them once it is placed and enabled.
		GameObject obstacle = Make ("Obstacle", null, false);
		// The pipes are children so that a laser, finding a pipe by its obstacle tag, recycles the
		// whole obstacle through the pipe's parent.
		Part ("PipeTop", obstacle, "obstacle", 4f);
		Part ("PipeBottom", obstacle, "obstacle", -4f);
		Part ("NewObstacleMarker", obstacle, "new_obstacle", 0f);
		Add<ObstacleManager> ().obstacle = obstacle;
		Add<GoogleAdsManager> ();
		Add<LoadMoreApps> ();
		GameObject inAppPurchase = Make ("InAppPurchase", null, false, "InAppPurchase");
		inAppPurchase.AddComponent<InAppPurchaseManager> ();
		Add<DontDestroyOnLoadManager> ().inAppPurchaseInstance = inAppPurchase;
		UiManager ui = Add<UiManager> ();

		// Five birds, only the first active; FlappyManager switches to the chosen one.
		GameObject particle = Make ("SaveMeParticle", null, false);
		FlappyManager flappyManager = Add<FlappyManager> ();
		flappyManager.flappy = new GameObject[5];
		for (int i = 0; i < 5; i++) {
			GameObject bird = Make ("Flappy" + (i + 1), null, i == 0, "Player");
			BirdScript script = bird.AddComponent<BirdScript> ();
			script.cameraTransform = camera.transform;
			script.SaveMeParticle = particle;
			// Each bird has its own inactive protector and magnet for the power-ups to switch on.
			script.activeProtector = Make ("Protector", bird.transform, false);
			script.activeMagnet = Make ("Magnet", bird.transform, false);
			bird.AddComponent<Rigidbody2D> ();
			bird.AddComponent<Collider2D> ();
			flappyManager.flappy[i] = bird;
		}

		// The panels; UiManager and ScoreManager find each under the name of its field.
		canvas = Make ("Canvas", null, true);
		Panel<StartUpPanelUIManager> ("StartUpPanel", true);
		GameObject gamePlay = Panel<GamePlayUIManager> ("GamePlayPanel", true);
		Label ("scoreText", gamePlay);
		Label ("coinText", gamePlay);
		// TapToPlay has no manager; UiManager's tapToPlay field finds it by name.
		Panel ("TapToPlay", false);
		Panel<SaveMePanelUIManager> ("SaveMePanel", false);
		Panel<GameOverPanelUIManager> ("GameOverPanel", false);
		Panel<FlappyPanelUIManager> ("FlappyPanel", false);
		Label ("shopCoinText", Panel ("ShopPanel", false));
		GameObject inAppPurchasePanel = Panel<InAppPurchasePanelManager> ("InAppPurchasePanel", false);
		Make ("AdsItemPanel", inAppPurchasePanel.transform, true);
		// This label has no object of its own name and shares the panel manager's label; once it
		// is set here, Wire(ui) skips it.
		ui.iapCoinText = inAppPurchasePanel.GetComponent<InAppPurchasePanelManager> ().totalDiamonds;
		GameObject alert = Panel<AlertPanelManager> ("AlertPanel", false);
		Label ("alertTitleText", alert);
		Label ("alertMessageText", alert);
		Label ("progressText", Panel ("ProgressPanel", false));
		Panel ("SettingPanel", false);
		Panel<LoadMoreAppsUiManager> ("LoadMoreAppsPanel", false);
		// These are wired last, once every panel and label exists; run earlier, Wire would make
		// new children of the manager instead of finding the panels.
		Wire (ui);
		Wire (score);
	}

	static GameObject Make (string name, Transform parent, bool active, string tag = "Untagged")
	{
		GameObject go = new GameObject (name);
		go.tag = tag;
		go.transform.parent = parent;
		go.SetActive (active);
		return go;
	}

	static T Add<T> () where T : MonoBehaviour, new()
	{
		// Each manager sits alone on an active root object named after its type.
		return Make (typeof (T).Name, null, true).AddComponent<T> ();
	}

	static GameObject Coin (string tag)
	{
		GameObject coin = Make (tag, null, false, tag);
		coin.AddComponent<CoinScript> ();
		coin.AddComponent<Collider2D> ();
		return coin;
	}

	static void Part (string name, GameObject obstacle, string tag, float y)
	{
		GameObject part = Make (name, obstacle.transform, true, tag);
		part.AddComponent<Collider2D> ();
		part.transform.position = new Vector3 (0f, y, 0f);
	}

	static Text Label (string name, GameObject parent)
	{
		return Make (name, parent.transform, true).AddComponent<Text> ();
	}

	static GameObject Panel (string name, bool active)
	{
		return Make (name, canvas.transform, active);
	}

	/// <summary>
	/// A panel with its manager, whose Text and GameObject fields get their own children.
	/// </summary>
	static GameObject Panel<T> (string name, bool active) where T : MonoBehaviour, new()
	{
		GameObject panel = Panel (name, active);
		// The manager is wired at once, so a field whose name matches no existing object gets a
		// new child of this panel.
		Wire (panel.AddComponent<T> ());
		return panel;
	}

	/// <summary>
	/// Sets each unset Text and GameObject field to the object named as the field, or to a new child
	/// of that name.
	/// </summary>
	static void Wire (Component component)
	{
		foreach (FieldInfo field in component.GetType ().GetFields ()) {
			// Fields already set, and fields of other types, are left alone.
			if (field.GetValue (component) != null || (field.FieldType != typeof (Text) && field.FieldType != typeof (GameObject))) {
				continue;
			}
			// Find goes first, so UiManager's startUpPanel finds StartUpPanel; a child of the
			// component's object is made only when nothing matches.
			GameObject go = Find (field.Name) ?? Make (field.Name, component.transform, true);
			// A Text field takes the object's Text, or one added to it.
			field.SetValue (component, field.FieldType == typeof (Text) ? go.GetComponent<Text> () ?? go.AddComponent<Text> () : go);
		}
	}

	static GameObject Find (string name)
	{
		foreach (GameObject go in Engine.Objects) {
			// Names match ignoring case; when several match, the first that Engine.Objects yields
			// wins, as with the birds' Protector children.
			if (string.Equals (go.name, name, StringComparison.OrdinalIgnoreCase)) {
				return go;
			}
		}
		return null;
	}
}
