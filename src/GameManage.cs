using UnityEngine;
using System.Collections.Generic;
using PlistCS;

/// <summary>
/// The gameplay scene's manager, found by the tag "GameController". It holds the win, lose and
/// starter-pack panels, and the first time it wakes it keeps the game's settings plist in
/// PlayerPrefs, with each top-level key copied as a string.
/// </summary>
public class GameManage : MonoBehaviour {
	public static GameManage instance;
	/// <summary>
	/// Counts the customers that have left, served or not.
	/// </summary>
	public static int num_customer;

	public GameObject _gameWin;
	public GameObject _gameLose;
	public GameObject PopupStarterPack;
	public bool _StateGame;
	public bool hasStaterPack;
	public int CountCus;

	void Awake () {
		instance = this;
		if (!PlayerPrefs.HasKey (GameConstan.KEY_CONTENT_PLIST)) {
			string content = Resources.Load<TextAsset> ("ContentPlist").text;
			PlayerPrefs.SetString (GameConstan.KEY_CONTENT_PLIST, content);
			Dictionary<string, object> dic = (Dictionary<string, object>) Plist.readPlistSource (content);
			foreach (KeyValuePair<string, object> item in dic) {
				PlayerPrefs.SetString (item.Key, item.Value.ToString ());
			}
		}
	}

	public void GameWin () {
		_gameWin.SetActive (true);
	}

	public void showSbrOrAds (int indexGameOver) {
		LogicShowPopupGameoverController.showSbrOrAds (indexGameOver);
	}

	public void showRateCouter (int numberGameover) {
		LogicShowPopupGameoverController.showRateCouter (numberGameover);
	}

	/// <summary>
	/// Ads are a service that is not rebuilt: this logs where the ad would show.
	/// </summary>
	public void ShowAdsLoading () {
		Debug.Log ("show ads when loading");
	}
}
