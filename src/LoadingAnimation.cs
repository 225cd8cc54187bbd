using UnityEngine;

/// <summary>
/// The logo of the loading overlay.
/// </summary>
public class LoadingAnimation : MonoBehaviour {
	/// <summary>
	/// Spins the logo for as long as the loading overlay runs.
	/// </summary>
	public void Animation () {
		iTween.RotateBy (gameObject, iTween.Hash ("z", GameConstan.time_run_animation_loading, "time", GameConstan.time_run_animation_loading, "easetype", iTween.EaseType.linear));
	}
}
