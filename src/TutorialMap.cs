using UnityEngine;

/// <summary>
/// The map's tutorial: one object for each step.
/// </summary>
public class TutorialMap : MonoBehaviour {
	public static TutorialMap instance;
	public GameObject[] steps;

	void Awake () {
		instance = this;
	}

	public void SetStep (int step) {
		steps [step].SetActive (true);
	}
}
