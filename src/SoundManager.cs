using UnityEngine;

/// <summary>
/// Plays the interface sounds on this object's AudioSource at the player's sound volume.
/// </summary>
public class SoundManager : MonoBehaviour {
	public static SoundManager instance;
	public AudioClip buttonClick;
	public AudioClip buttonClosed;
	public AudioClip buyIAP;
	public AudioClip buttonPlay;

	void Awake () {
		instance = this;
	}

	public void SoundButtonClick () {
		PlaySound (buttonClick);
	}

	public void SoundButtonClosed () {
		PlaySound (buttonClosed);
	}

	public void Sound_BuyIAP () {
		PlaySound (buyIAP);
	}

	public void Sound_ButtonPlay () {
		PlaySound (buttonPlay);
	}

	void PlaySound (AudioClip clip) {
		AudioSource source = GetComponent<AudioSource> ();
		source.clip = clip;
		source.volume = SettingSoundMusic.volumSound;
		source.Play ();
	}
}
