using UnityEngine;

/// <summary>
/// The sound settings. The volume is full until a setting changes it.
/// </summary>
public class SettingSoundMusic : MonoBehaviour {
	public static float volumSound = 1;
}
