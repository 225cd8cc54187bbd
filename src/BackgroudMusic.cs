using UnityEngine;

/// <summary>
/// The background music, played on this object's AudioSource.
/// </summary>
public class BackgroudMusic : MonoBehaviour {
	public static BackgroudMusic Intance;

	void Awake () {
		Intance = this;
	}

	public void PauseMusic () {
		GetComponent<AudioSource> ().Pause ();
	}
}
