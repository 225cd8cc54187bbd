using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The gameplay top bar: shows the coins earned in the level.
/// </summary>
public class TopBar : MonoBehaviour {
	public static TopBar instance;
	public Text txtCoins;

	void Awake () {
		instance = this;
	}

	void Update () {
		txtCoins.text = GameSetting.Current_Coins.ToString ();
	}
}
