using UnityEngine;

/// <summary>
/// The sound object that lives across scenes.
/// </summary>
public class Immortal : MonoBehaviour {
	public static Immortal instance;

	void Awake () {
		instance = this;
	}

	public void MuteSound () {
		GetComponent<AudioSource> ().mute = true;
	}
}
