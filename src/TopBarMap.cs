using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The map's top bar: the wallet's coins and gems, and the heart refill timer.
/// </summary>
public class TopBarMap : MonoBehaviour {
	public static TopBarMap instance;
	public static bool notificationHeart;
	public Text txtCoin;
	public Text txtGem;

	void Awake () {
		instance = this;
	}

	public void updateCoinGem () {
		txtCoin.text = GameConstan.GetCoin ().ToString ();
		txtGem.text = GameConstan.GetGem ().ToString ();
	}

	/// <summary>
	/// Starts the heart refill timer by saving its start time under "sTimeDelayheart".
	/// </summary>
	public static void TimeDelayheart () {
		PlayerPrefs.SetString ("sTimeDelayheart", DateTime.Now.ToString ());
	}
}
