/*
 * Drives the player's bird: a coroutine carries the bird and camera rightward one screen width at
 * a time, and physics handles jumping and falling. Trigger and collision callbacks award coins,
 * spawn obstacles and end the round through the score, UI, input, obstacle and game managers.
 * StartBird and StopBird switch the body between physics and kinematic mode and gate the movement
 * coroutine through isRunBird.
 */
using UnityEngine;
using System.Collections;

public class BirdScript : MonoBehaviour {

	public Transform cameraTransform;
	public GameObject SaveMeParticle;
	private static BirdScript birdInstance;
	public float MAX_SPEED = 2.4f, MIN_SPEED = 4f;
	private GameManager gameManager;

	private Rigidbody2D rigid;
	private float screenWidth;
	public GameObject activeProtector;
	public GameObject activeMagnet;


	private Vector3 birdPositionVector;
	private Vector3 cameraPositionVector;
	private bool isRunBird;
	// Use this for initialization
	void Awake () {
		birdInstance = this;
	}
	void Start () {
			gameManager = GameManager.GetGameManagerInstance;
			cameraPositionVector    = cameraTransform.position;
			birdPositionVector      = cameraPositionVector;
			birdPositionVector.z    = 0f;
			transform.position = birdPositionVector;
			birdPositionVector      = transform.position;
			// World x of the screen's right edge, doubled; this equals the visible width only when
			// the camera sits at x = 0. For example, an edge at x = 5 gives a width of 10.
			screenWidth = Camera.main.ScreenToWorldPoint(new Vector2(Screen.width, 0)).x*2f;

			// BirdSpeed is used as the number of seconds for crossing one width, so a smaller
			// value means a faster bird.
			StartCoroutine( MoveBird(birdPositionVector.x, birdPositionVector.x+screenWidth, gameManager.BirdSpeed) );
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnEnable()
	{
		// The rigidbody is fetched here because OnEnable runs before Start, and ResetBird needs it
		// straight away.
		rigid =  gameObject.GetComponent<Rigidbody2D>();
		ResetBird();
	}


	void OnTriggerEnter2D(Collider2D collideInfo)
	{
		if(collideInfo.gameObject.CompareTag("coin"))
		{
			AudioManager.GetAudioManagerInstance.OnCoinCollectSound();
			ScoreManager.GetScoreManagerInstance.IncrementCoin("Coins",1);
			ScoreManager.GetScoreManagerInstance.AnimateCoin(collideInfo.gameObject, ScoreManager.CameraPosition.TOP_CENTER,0.2f, true);
		}
		else if(collideInfo.gameObject.CompareTag("coin2"))
		{
			AudioManager.GetAudioManagerInstance.OnCoinCollectSound();
			ScoreManager.GetScoreManagerInstance.IncrementCoin("Coins",2);
			ScoreManager.GetScoreManagerInstance.AnimateCoin(collideInfo.gameObject, ScoreManager.CameraPosition.TOP_CENTER,0.2f, true);
		}
		else if(collideInfo.gameObject.CompareTag("coin3"))
		{
			AudioManager.GetAudioManagerInstance.OnCoinCollectSound();
			ScoreManager.GetScoreManagerInstance.IncrementCoin("Coins",3);
			ScoreManager.GetScoreManagerInstance.AnimateCoin(collideInfo.gameObject, ScoreManager.CameraPosition.TOP_CENTER,0.2f, true);
		}
		else if(collideInfo.gameObject.CompareTag("coin4"))
		{
			AudioManager.GetAudioManagerInstance.OnCoinCollectSound();
			ScoreManager.GetScoreManagerInstance.IncrementCoin("Coins",4);
			ScoreManager.GetScoreManagerInstance.AnimateCoin(collideInfo.gameObject, ScoreManager.CameraPosition.TOP_CENTER,0.2f, true);
		}
		// This is a separate if from the coin checks. An obstacle hit only counts while the
		// protect power is off, and FallDown then disables the collider so no further triggers
		// fire while the save-me panel is up.
		if(collideInfo.gameObject.CompareTag("obstacle") && !PowerUpsManager.GetPowerManagerInstance.IsProtectPower)
		{
			AudioManager.GetAudioManagerInstance.OnBirdCollide();
			InputManager.GetInputMangerInstance.IsGetInput = false;
			gameManager.IsGameOver = true;
			FallDown();
			ScoreManager.GetScoreManagerInstance.SaveScore();
			ScoreManager.GetScoreManagerInstance.IsIncrementScore = false;
			UiManager.GetUiManagerInstance.IsEnableSaveMePanel = true;
			ObstacleManager.GetObstacleManagerInstance.ReCycleObstacle(collideInfo.gameObject.transform.parent.gameObject,1f);
			ObstacleManager.GetObstacleManagerInstance.SetNewObstacles(1, gameManager.ObstacleDistance);
			
		}
		if(collideInfo.CompareTag("new_obstacle"))
		{
			ObstacleManager.GetObstacleManagerInstance.SetNewObstacles(1, GameManager.GetGameManagerInstance.ObstacleDistance);
		}


	}

	/// <summary>
	/// Hitting the platform ends the round outright: the bird is frozen and the game-over panel
	/// opens, not the save-me panel.
	/// </summary>
	void OnCollisionEnter2D(Collision2D collideInfo)
	{
		if(collideInfo.gameObject.CompareTag("plateform")&& !PowerUpsManager.GetPowerManagerInstance.IsProtectPower)
		{
			AudioManager.GetAudioManagerInstance.OnGameOver();
			InputManager.GetInputMangerInstance.IsGetInput = false;
			gameManager.IsGameOver = true;
			StopBird();
			ScoreManager.GetScoreManagerInstance.SaveScore();
			ScoreManager.GetScoreManagerInstance.IsIncrementScore = false;
			UiManager.GetUiManagerInstance.IsEnableGameOverPanel = true;
		}
	}


	/// <summary>
	/// Clearing vertical velocity first makes every jump reach the same height however fast the
	/// bird was falling. Gravity stays at 1 for 0.2 seconds, and then ApplyMass restores gravity 3
	/// and the level rotation. A jump made before an earlier one's delay ends can be reset early by
	/// that earlier coroutine.
	/// </summary>
	public void DoJump(float force)
	{
		AudioManager.GetAudioManagerInstance.OnJump();
		rigid.gravityScale = 1f;
		transform.rotation = Quaternion.AngleAxis(20 , Vector3.forward);
		rigid.mass = 1f;
		rigid.velocity  = new Vector2(rigid.velocity.x, 0f);
		rigid.AddForce( Vector2.up*force );
		StartCoroutine(ApplyMass(1f, 0.2f));
	}

	/// <summary>
	/// The floor is MAX_SPEED, so the crossing time never drops below 2.4. For example, BirdSpeed 3
	/// minus 0.5 gives 2.5, which is accepted; a further 0.5 would give 2.0, so BirdSpeed stays at
	/// 2.5.
	/// </summary>
	public void IncreaseBirdSpeed( float increment )
	{
		float temp = gameManager.BirdSpeed-increment;
		if( temp >= MAX_SPEED )
		{
			gameManager.BirdSpeed = temp;
		}
	}

	public void StartBird()
	{
		rigid.isKinematic       = false;
		isRunBird               = true;
		IsEnableBirdCollider    = true;
		ScoreManager.GetScoreManagerInstance.IsIncrementScore = true;
	}

	public void StopBird()
	{
		// A kinematic body ignores gravity but keeps its velocity, so with the velocity cleared the
		// bird hangs in place until StartBird.
		rigid.isKinematic = true;
		rigid.velocity = Vector2.zero;
		// MoveBird keeps running but stops advancing while this flag is false, so StartBird
		// resumes from the same point.
		isRunBird = false;
		ScoreManager.GetScoreManagerInstance.IsIncrementScore = false;
	}

	public void ResetBird()
	{
		Vector3 resetPosition = cameraTransform.position;
		resetPosition.z                       = gameObject.transform.position.z;
		gameObject.transform.position   = resetPosition;
		StopBird();
	}

	/// <summary>
	/// The body stays non-kinematic, so gravity keeps pulling the bird down while horizontal
	/// movement halts.
	/// </summary>
	public void FallDown()
	{
		IsEnableBirdCollider    = false;
		isRunBird               = false;
	}

	public void SaveMeParticleEffect()
	{
		GameObject go = Instantiate(SaveMeParticle) as GameObject;
		go.transform.position = gameObject.transform.position;
		go.SetActive(true);
		Destroy(go,1f);
	}

	#region Getter&Setter

	public static BirdScript GetBirdMangerInstance
	{
		get
		{
			return birdInstance;
		}
	}

	public Vector3 GetBirdPosition{
		get
		{
			return gameObject.transform.position;
		}
		set{
			gameObject.transform.position = value;
		}
	}


	public bool IsActiveProtector
	{
		set{
			activeProtector.SetActive(value);
		}
		get{
			return activeProtector.activeSelf;
		}
	}

	public bool IsActiveMagnet
	{
		set{
			activeMagnet.SetActive(value);
		}
		get{
			return activeMagnet.activeSelf;
		}
	}


	public bool IsEnableBirdCollider
	{
		set{
			GetComponent<Collider2D>().enabled = value;
		}
		get{
			return GetComponent<Collider2D>().enabled;
		}
	}
	#endregion

	#region Coroutine

	#region Coroutine for run Bird

	/// <summary>
	/// Progress i grows by deltaTime/reachtime only while running, so crossing takes reachtime
	/// seconds of running time. For example, with reachtime 3 at 60 fps that is 180 frames. The
	/// camera copies the bird's x each frame.
	/// </summary>
	IEnumerator MoveBird (float fromX, float toX, float reachtime)
	{
		float rate = 1.0f / reachtime;
		float i =0.0f;
		while(i < 1f)
		{
			if(isRunBird){
				i += rate * Time.deltaTime;
				birdPositionVector = transform.position;
				// Lerp clamps i to 1, so the last step lands exactly on toX even when i
				// overshoots.
				birdPositionVector.x = Mathf.Lerp(fromX, toX, i);
				transform.position = birdPositionVector;

				cameraPositionVector.x = birdPositionVector.x;
				cameraTransform.position = cameraPositionVector;
			}
			yield return 0;
		}

		// Each segment starts from the current x and reads BirdSpeed again, so speed changes take
		// effect only at the next segment.
		StartCoroutine( MoveBird(transform.position.x, transform.position.x+screenWidth, gameManager.BirdSpeed) );

	}

	#endregion

	IEnumerator ApplyMass( float mass, float waitingTime)
	{
		yield return new WaitForSeconds(waitingTime);
		transform.rotation = Quaternion.AngleAxis(0 , Vector3.forward);
		rigid.mass = mass;
		rigid.gravityScale = 3f;
	}

	#endregion
}
