using UnityEngine;

/// <summary>
/// The first day's kitchen tutorial: one object for each step.
/// </summary>
public class TutorialController : MonoBehaviour {
	public static bool isTutorial;
	public static int CurrentStep;
	public static TutorialController instance;
	public GameObject handB5;
	public GameObject[] steps;

	void Awake () {
		instance = this;
	}

	public void SetStep (int step) {
		CurrentStep = step;
		steps [step].SetActive (true);
	}

	public void FinishTutorialDay1 () {
		isTutorial = false;
		foreach (GameObject step in steps) {
			step.SetActive (false);
		}
	}
}
