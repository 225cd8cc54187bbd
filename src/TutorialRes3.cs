using UnityEngine;

/// <summary>
/// While isTutorial is set, the tutorial's fixed orders and steps apply.
/// </summary>
public class TutorialRes3 : MonoBehaviour {
	public static bool isTutorial;
}
