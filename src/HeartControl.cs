using UnityEngine;

/// <summary>
/// The map's hearts. isHeartAnimation asks for the heart animation when the map opens.
/// </summary>
public class HeartControl : MonoBehaviour {
	public static bool isHeartAnimation;
}
