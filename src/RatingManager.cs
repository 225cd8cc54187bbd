/*
 * Fills the rating popup each time it is enabled and closes it, either plainly or after granting
 * rewards and opening the store page. OnEnable picks the text and reward amounts from the static
 * showRateStand flag, which the game-over controller sets just before activating the popup;
 * SendRate then grants those amounts.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using PlistCS;

public class RatingManager : MonoBehaviour {

	static public bool showRateStand;
	public Text TextRate;
	public int numberAddCoin;
	public int NumberAddGem;

	void OnEnable() {

		if(showRateStand) {
			TextRate.text = PlayerPrefs.GetString("rateTextStand");
			// The stand variant carries zero rewards, so SendRate grants nothing from it.
			NumberAddGem = 0;
			numberAddCoin = 0;
		}else {
			TextRate.text = PlayerPrefs.GetString("rateText");
			Dictionary<string, object> dic = (Dictionary<string, object>) Plist.readPlistSource (PlayerPrefs.GetString ("KEY_CONTENT_PLIST"));
			NumberAddGem = int.Parse(dic["numberGemReward"].ToString());
			numberAddCoin = int.Parse(dic["numberCoinReward"].ToString());
		}
	}

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
		
	}

	public void closeRate() {
		// Shrinks on unscaled time and deactivates the popup only when the tween ends.
		LeanTween.scale (this.gameObject, Vector3.zero, 0.2f).setUseEstimatedTime (true).setEase (LeanTweenType.easeInBack).setOnComplete (
			()=>{
				this.gameObject.SetActive(false);
			});

		// When the win panel is showing, closing the popup hands control back to GameWin.
		if(GameManage.instance && GameManage.instance._gameWin.activeInHierarchy){
			GameManage.instance.GameWin();
		}
	}

	public void SendRate() {

		GameConstan.AddGem(NumberAddGem);
		GameConstan.AddCoin(numberAddCoin);

		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app");

		PlayerPrefs.SetInt (GameConstan.KEY_ALREADY_RATE_GAME, 1);

		LeanTween.scale (this.gameObject, Vector3.zero, 0.2f).setUseEstimatedTime (true).setEase (LeanTweenType.easeInBack).setOnComplete (
			()=>{
				this.gameObject.SetActive(false);
			});
		SoundManager.instance.SoundButtonClosed();
		if(GameManage.instance && GameManage.instance._gameWin.activeInHierarchy){
			GameManage.instance.GameWin();
		}
	}
}
