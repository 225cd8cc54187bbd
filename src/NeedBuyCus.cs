using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The popup that sells an extra customer: shows the wallet's coins and gems.
/// </summary>
public class NeedBuyCus : MonoBehaviour {
	public static NeedBuyCus intance;
	public Text txtCoin;
	public Text txtGem;

	void Awake () {
		intance = this;
	}

	public void updateTextCoinGem () {
		txtCoin.text = GameConstan.GetCoin ().ToString ();
		txtGem.text = GameConstan.GetGem ().ToString ();
	}
}
