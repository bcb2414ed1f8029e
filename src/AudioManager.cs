/*
 * Plays the looping background music and one-shot effects from the AudioSource components on this
 * object, and saves the music and sound toggles in PlayerPrefs. Awake stores the shared instance
 * and applies the saved music setting at once. Setting IsMusic restarts or stops the music
 * immediately, while IsSound is checked on every effect call.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour {

	static AudioManager audioManagerInstance;

	AudioSource[] audioSource;

	public AudioClip buttonClick, powerCollect, InGameSoundLoop, birdCollide, birdJump, laserThrow, gameOver, coinCollect, saveMeSound;
	// Use this for initialization
	void Awake () {

		audioManagerInstance = this;
		// Component order matters: index 0 plays the music and index 1 plays the effects, so the
		// object needs at least two AudioSource components.
		audioSource = GetComponents<AudioSource>();
		SetMusicSettings();
	}

	void Start()
	{
	}
	// Update is called once per frame
	void Update () {

	}


	/// <summary>
	/// Turning music on assigns the loop clip and plays it from the start; turning it off stops
	/// playback and clears the clip.
	/// </summary>
	void SetMusicSettings()
	{
		if(IsMusic)
		{
			audioSource[0].clip = InGameSoundLoop;
			audioSource[0].loop = true;
			audioSource[0].Play();
		}
		else
		{
			audioSource[0].Stop();
			audioSource[0].clip = null;
		}
	}

	public void OnButtonClickSound()
	{
		if(IsSound)
		audioSource[1].PlayOneShot(buttonClick);
	}

	public void OnPowerCollect()
	{
		if(IsSound)
			audioSource[1].PlayOneShot(powerCollect);
	}

	public void OnBirdCollide()
	{
		if(IsSound)
			audioSource[1].PlayOneShot(birdCollide);
	}

	public void OnLaserThrow()
	{
		if(IsSound)
			audioSource[1].PlayOneShot(laserThrow);
	}

	public void OnJump()
	{
		if(IsSound)
			audioSource[1].PlayOneShot(birdJump);
	}

	public void OnCoinCollectSound()
	{
		if(IsSound)
			audioSource[1].PlayOneShot(coinCollect);
	}

	public void OnGameOver()
	{
		if(IsSound)
			audioSource[1].PlayOneShot(gameOver);
	}

	public void OnSaveMe()
	{
		if(IsSound)
			audioSource[1].PlayOneShot(saveMeSound);
	}

	#region Getter&Setter

	public static AudioManager GetAudioManagerInstance{
		get{
			return audioManagerInstance;
		}
	}

	public bool IsSound
	{
		set
		{
			if(value ){
				PlayerPrefs.SetInt("isSound", 1);
			}
			else{
				PlayerPrefs.SetInt("isSound", 0);
			}
		}
		get
		{
			// A missing key is saved as 1, so sound and music both start out on, and only a stored
			// 1 reads as true.
			if(!PlayerPrefs.HasKey("isSound"))
			{
				PlayerPrefs.SetInt("isSound", 1);
			}
			if(PlayerPrefs.GetInt("isSound")==1)
			{
				return true;
			}
			return false;
		}
	}

	public bool IsMusic
	{
		set
		{
			if(value ){
				PlayerPrefs.SetInt("isMusic", 1);

			}
			else{
				PlayerPrefs.SetInt("isMusic", 0);
			}
			SetMusicSettings();
		}
		get
		{
			if(!PlayerPrefs.HasKey("isMusic"))
			{
				PlayerPrefs.SetInt("isMusic", 1);
			}
			if(PlayerPrefs.GetInt("isMusic")==1)
			{
				return true;
			}
			return false;
		}
	}

	#endregion
}
