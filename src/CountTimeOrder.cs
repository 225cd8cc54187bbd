using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The order banner's countdown: the bar shows how much of the customer's patience is left.
/// </summary>
public class CountTimeOrder : MonoBehaviour {
	public float _TimeWait;
	/// <summary>
	/// Starts the countdown again on the next frame, then clears itself.
	/// </summary>
	public bool ResetTime;
	public Image bar;
	private float timeWaited;

	void OnEnable () {
		timeWaited = 0;
	}

	void Update () {
		if (ResetTime) {
			timeWaited = 0;
			ResetTime = false;
		}
		timeWaited += Time.deltaTime;
		bar.fillAmount = (_TimeWait - timeWaited) / _TimeWait;
	}
}
