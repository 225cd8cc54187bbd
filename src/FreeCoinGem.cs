using UnityEngine;

/// <summary>
/// The free coins and gems offer, with its reward popup.
/// </summary>
public class FreeCoinGem : MonoBehaviour {
	public static FreeCoinGem instance;
	public GameObject reWardPopUp;

	void Awake () {
		instance = this;
	}
}
