using UnityEngine;

/// <summary>
/// Holds the scene's sounds: 0 the running loop, 1 the click, 2 the horn, 4 the station arrival.
/// </summary>
public class SoundController : MonoBehaviour {
	public static SoundController Static;
	public AudioSource[] AllSound;

	void Awake () {
		Static = this;
	}

	// Applies the saved sound setting.
	void Start () {
		if (GameContoller.SharedInstance.SoundONOFF == 1)
		{
			StopAllSound();
		}
	}

	public void StopAllSound () {
		foreach (AudioSource sound in AllSound)
		{
			sound.mute = true;
		}
	}

	public void PlayAllSound () {
		foreach (AudioSource sound in AllSound)
		{
			sound.mute = false;
		}
	}
}
