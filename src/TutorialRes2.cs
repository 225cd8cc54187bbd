using UnityEngine;

/// <summary>
/// While isTutorial is set, the tutorial's fixed orders and steps apply.
/// </summary>
public class TutorialRes2 : MonoBehaviour {
	public static bool isTutorial;
}
