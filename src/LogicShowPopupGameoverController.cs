/*
 * Decides, after each game over, whether to open the rate popup, the alternative "stand" rating
 * popup, or the starter pack and ad check, using counters read from a plist kept as a string in
 * PlayerPrefs. The static methods reach the scene objects through the instance stored in Awake, so
 * a component must have awoken before any of them run. ShowRate and showRateStand set
 * RatingManager.showRateStand before activating their popup, and RatingManager reads that flag in
 * OnEnable to pick its text and rewards.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using PlistCS;

public class LogicShowPopupGameoverController : MonoBehaviour {
	
	public GameObject Rating;
	public GameObject RatingStand;

	static LogicShowPopupGameoverController instance;

	void Awake () {
		instance = this;
	}

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// A game already rated (KEY_ALREADY_RATE_GAME, set by RatingManager.SendRate) skips the rate
	/// prompt.
	/// </summary>
	static public void showRateCouter(int numberGameover){
		Dictionary<string, object> dic = (Dictionary<string, object>) Plist.readPlistSource (PlayerPrefs.GetString ("KEY_CONTENT_PLIST"));

		if(PlayerPrefs.HasKey(GameConstan.KEY_ALREADY_RATE_GAME)){
			Debug.Log("i'm rated this game");
			showSbrOrAds(numberGameover);
		}else {
			PlayerPrefs.SetString("rateCounter1", dic["rateCounter1"].ToString());
			PlayerPrefs.SetString("rateCounter2", dic["rateCounter2"].ToString());
			PlayerPrefs.SetString("CanRate_", dic["CanRate_"].ToString());
			PlayerPrefs.SetString("RateSystem", dic["RateSystem"].ToString());
	
			int rateCounter1 = int.Parse(PlayerPrefs.GetString("rateCounter1"));
			int rateCounter2 = int.Parse(PlayerPrefs.GetString("rateCounter2"));
			
			string CanRate_ = PlayerPrefs.GetString("CanRate_");
			string RateSystem = PlayerPrefs.GetString("RateSystem");

			if(CanRate_ == "YES"){
				// Within the first 2 × rateCounter1 game overs, every multiple of rateCounter1
				// prompts; after that the prompt recurs every rateCounter2. With 3 and 5: games 3
				// and 6 prompt, 4 does not, then 8, 13 and 18 prompt.
				if(numberGameover > 0 && numberGameover <= 2 * rateCounter1){
					if(numberGameover % rateCounter1 == 0) {
						// A RateSystem other than ON or OFF opens no popup and skips showSbrOrAds
						// as well.
						if(RateSystem == "ON") {
							ShowRate();
						}
						if(RateSystem == "OFF") {
							showRateStand();
						}
					}else {   
						showSbrOrAds(numberGameover);
					}
				}else if((numberGameover - rateCounter1) % rateCounter2  == 0){
					if(RateSystem == "ON") {
						ShowRate();
					}
					if(RateSystem == "OFF") {
						showRateStand();
					}
				}else {   
					showSbrOrAds(numberGameover);
				}
			}else {   
				showSbrOrAds(numberGameover);
			}
		}
	}

	static public void ShowRate() {
		RatingManager.showRateStand = false;
		instance.Rating.SetActive(true);
	}

	static public void showRateStand() {
		RatingManager.showRateStand = true;
		instance.RatingStand.SetActive(true);
	}

	static public void showSbrOrAds(int indexGameOver) {
		Dictionary<string, object> dic = (Dictionary<string, object>) Plist.readPlistSource (PlayerPrefs.GetString ("KEY_CONTENT_PLIST"));

		if(PlayerPrefs.HasKey("is_buy_starter_pack")){
			Debug.Log("i'm BuyStarterpack this game");
			return;
		}else {
			PlayerPrefs.SetString("AdsShowEvery", dic["AdsShowEvery"].ToString());
			PlayerPrefs.SetString("SPShowEvery", dic["SPShowEvery"].ToString());
			
			// The starter pack check wins when both intervals divide: with SPShowEvery 4 and
			// AdsShowEvery 2, game 4 only sets hasStaterPack, while games 2 and 6 reach the ad
			// branch.
			if(indexGameOver > 0 && indexGameOver % int.Parse(PlayerPrefs.GetString("SPShowEvery")) == 0){
				Debug.Log("show SP");
				GameManage.instance.hasStaterPack = true;
			}else if(indexGameOver > 0 && indexGameOver % int.Parse(PlayerPrefs.GetString("AdsShowEvery")) == 0) {
				if(PlayerPrefs.HasKey("buyAnyThing")){
					return;
				}else {
					Debug.Log("show ads when game Over");
				}
			}
		}
	}

}
