using UnityEngine;

/// <summary>
/// Holds the powers in use: the shield, the magnet and the laser.
/// </summary>
public class PowerUpsManager : MonoBehaviour {

	static PowerUpsManager powerManager;

	private bool isProtectPower;
	private bool isMagnetPower;
	private bool isLaserPower;

	void Awake () {

		powerManager = this;
	}

	/// <summary>
	/// Clears the nearest obstacle ahead of the bird and places a new one further on, as an obstacle
	/// hit does.
	/// </summary>
	void FireLaser ()
	{
		float birdX = BirdScript.GetBirdMangerInstance.GetBirdPosition.x;
		GameObject nearest = null;
		foreach (GameObject pipe in GameObject.FindGameObjectsWithTag ("obstacle")) {
			float x = pipe.transform.position.x;
			if (x > birdX && (nearest == null || x < nearest.transform.position.x)) {
				nearest = pipe;
			}
		}
		if (nearest != null) {
			ObstacleManager.GetObstacleManagerInstance.ReCycleObstacle (nearest.transform.parent.gameObject, 0f);
			ObstacleManager.GetObstacleManagerInstance.SetNewObstacles (1, GameManager.GetGameManagerInstance.ObstacleDistance);
		}
	}

	#region Getter&Setter

	public static PowerUpsManager GetPowerManagerInstance {
		get{
			return powerManager;
		}
	}

	/// <summary>
	/// The shield also shows or hides the bird's protector.
	/// </summary>
	public bool IsProtectPower {
		get{
			return isProtectPower;
		}

		set{
			isProtectPower = value;
			BirdScript.GetBirdMangerInstance.IsActiveProtector = value;
		}
	}

	public bool IsMagnetPower {
		get{
			return isMagnetPower;
		}

		set{
			isMagnetPower = value;
			BirdScript.GetBirdMangerInstance.IsActiveMagnet = value;
		}
	}

	/// <summary>
	/// Setting true fires the laser once; it then reads false again.
	/// </summary>
	public bool IsLaserPower {
		get{
			return isLaserPower;
		}

		set{
			isLaserPower = value;
			if (isLaserPower) {
				FireLaser ();
				isLaserPower = false;
			}
		}
	}

	#endregion
}
