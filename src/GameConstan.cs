/*
 * Holds the game's shared constants (scene build indices, level thresholds, timers, prices,
 * preference key names, store product ids) and static flags. It also has helpers that keep the
 * player's coins, gems, hearts, XP, boost counts, stars and mission count in PlayerPrefs. Each Add
 * method reads the stored value through its matching Get method, changes it and writes it back
 * under the same key, so the key string in a getter and its setter must stay identical. Coin and
 * gem changes refresh TopBarMap and NeedBuyCus when those instances exist, and a heart change can
 * start the heart refill timer on TopBarMap. The static bools are process-wide flags: they keep
 * their values across scene loads but are not saved between app runs.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameConstan {
	public const int Test = 1;
	public const string databasePath = "URI=file:";
	public const string path = "jar:file:";
	public const float speedCus = 0.7f;

	//tao customer in game
	public const string State_Cus1 = "State1";
	public const string State_Cus2 = "State2";
	public  const string State_Cus3 = "State3";
	public  const string State_Cus4 = "State4";
	public const string State_Cus5 = "isState5";
	public const string state_MoveCus = "Move";
	//canvas boost
	public const string keyBoostShopHeart = "BoostShopHeart";

	//timer
	public const float time_customer_total = 32f;
	public const float time_customer_happy = 11;
	public const float time_customer_sad = 15;
	public const float time_customer_angry = 25;
	public const float randomTimeCus1 = 5f;
	public const float randomTimeCus2 = 7f;

	//total items
	public static int[] XP = { 100, 200, 300, 400, 500, 600, 700, 800, 900, 1000 };
	public static int[] unlockFood = {3, 4, 5, 6, 7, 8, 32, 33, 34, 35, 36};
	public static string dataName = "KitchenCookingGame5.db";

	public const float timeBurrito = 7f;
	public const float timeTaCo = 7f;
	public const float timeBurger = 7f;
	public const float timeHotDog = 7f;
	public const float R3_timeBurrito = 7f;
	public const float R3_timeTaCo = 7f;
	public const float R4_timeBurrito = 7f;
	public const float R4_timeTaCo = 7f;
	public const float R5_timeBurrito = 7f;
	public const float R5_timeTaCo = 7f;
	public const float R6_timeBurrito = 7f;
	public const float R6_timeTaCo = 7f;
	public const float R7_timeBurrito = 7f;
	public const float R7_timeTaCo = 7f;
	public const int coinRecycleBin = 3;
	public static int totallMissionDone = 0;

	public static bool IsGameWin = false;
	public static bool whenNoheart = false;
	public const int MaxUpgrade = 3;
	public const float timeCoutCombo = 1f;
	public const float timeGoldPopUp = 5f;
	public static bool watchAds1 = false;
	public static bool watchAds = false;
	public static bool watchAds3 = false;
	//Fire
	public static bool notFire = false;
	//Trash
	public static bool fastCooking = false;
	//Coin
	public static bool doubleCoin = false;
	//level open boost item
	public const int levelOpenBoost1 = 6;
	public const int levelOpenBoost2 = 10;
	public const int levelOpenBoost3 = 15;
	public const int levelTutorialUpgrade = 5;
	//heart of
	public const float timeCoutHeart = 300;//5phut

	/// <summary>
	/// GetHeart and AddHeart reassign this to 5 on every call, so changing only this initializer
	/// has no lasting effect on the heart cap.
	/// </summary>
	public static int maxHeart = 5;

	//luu dia chi id scene
	//Map1
	public const int id_scene_map = 2;
	//Gameplay1
	public const int id_scene_gameplay = 3;
	//Upgrade2
	public const int id_scene_upgrade = 4;

	//Upgrade2
	public const int id_scene_upgrade_1 = 5;
	//Gameplay1
	public const int id_scene_gameplay_1 = 6;

	//Upgrade4
	public const int id_scene_upgrade_3 = 7;
	//Gameplay4
	public const int id_scene_gameplay_3 = 8;

	//Upgrade5
	public const int id_scene_upgrade_4 = 9;
	//Gameplay5
	public const int id_scene_gameplay_4 = 10;

	//Map2
	public const int id_scene_map2 = 11;

	//Upgrade6
	public const int id_scene_upgrade_5 = 13;
	//Gameplay6
	public const int id_scene_gameplay_5 = 12;

	//Upgrade7
	public const int id_scene_upgrade_6 = 15;
	//Gameplay7
	public const int id_scene_gameplay_6 = 14;

	//Upgrade8
	public const int id_scene_upgrade_7 = 17;
	//Gameplay8
	public const int id_scene_gameplay_7 = 16;

	/// <summary>
	/// First level of each later restaurant; GameLost picks a gameplay scene by range between
	/// consecutive thresholds, e.g. level 75 is &gt;= 71 and &lt; 121, so it loads
	/// id_scene_gameplay_3 (8), while level 30 is below 31 and loads id_scene_gameplay (3).
	/// </summary>
	public const int levelRestaurant2 = 31;
	public const int levelRestaurant3 = 71;
	public const int levelRestaurant4 = 121;
	public const int levelRestaurant5 = 161;
	public const int levelRestaurant6 = 201;
	public const int levelRestaurant7 = 241;
	public const int levelRestaurant8 = 281;

	public const int time_run_animation_loading = 3;
	public const int time_cookPizza = 3;
	public const int time_cookCheese = 3;
	public const int time_cookChilli = 3;

	//level tutorial An this
	public const int level_TimeNoItemBurn = 6;
	public const int level_CustomerNoItemBurn = 11;
	public const int level_CustomerNoCustomerLeft = 5;
	public const int level_TimeNoCustomerLeft = 8;
	public const int level_CustomerHeartNoCustomerLeft = 14;
	public const int level_NoItemsRecycleBin = 12;
	public const int gem_buyCus = 2;
	public const int gem_buyTime = 2;
	public const int gem_buyBoost = 5;
	public static int LevelUnlockWhenNoHeart = 0;

	public static int _numberResultUpdate1;
	public static int _numberResultUpdate2;
	public static int _numberResultUpdate3;
	public static int _numberResultUpdate4;
	public static int _numberResultUpdate5;
	public static int _numberResultUpdate6;
	public static int _numberResultUpdate7;

	//Coins
	public static int GetCoin() {
		return PlayerPrefsX.GetInt ("PlayerCoins", 0);
	}

	//Gems
	public static int GetGem() {
		return PlayerPrefsX.GetInt ("PlayerGems1", 3);
	}

	//Heart
	public static int GetHeart() {
		if(PlayerPrefs.HasKey(keyBoostShopHeart)) maxHeart = 5;
		else maxHeart = 5;
		int result =PlayerPrefsX.GetInt ("PlayerHeart", 5);
		if (result < 0) {
			result = 0;	
		PlayerPrefs.SetInt ("PlayerHeart", 0);
		}

		if (result > maxHeart) {
			result = maxHeart;
		}



		return result;
	}


	//plus coin
	public static void AddCoin(int number)
	{
		
		int currenCoins = GetCoin ();

		currenCoins += number;

		PlayerPrefs.SetInt ("PlayerCoins", currenCoins);
		if (TopBarMap.instance!= null) {
			TopBarMap.instance.updateCoinGem ();
		}

	}
	/// <summary>
	/// Subtracts from the stored coins with no clamp at zero and without calling any UI refresh,
	/// unlike AddCoin.
	/// </summary>
	public static void TruCoin(int number)
	{
		
		int currenCoins = GetCoin ();

		currenCoins -= number;

		PlayerPrefs.SetInt ("PlayerCoins", currenCoins);

	}

	//plus Gem
	public static void AddGem(int number)
	{
		int currenGem = GetGem ();

		currenGem += number;

		PlayerPrefs.SetInt ("PlayerGems1", currenGem);
		if (TopBarMap.instance!= null) {
			TopBarMap.instance.updateCoinGem ();
		}
		if (NeedBuyCus.intance != null) {
			
			NeedBuyCus.intance.updateTextCoinGem ();
		}
	}

	//plus heart
	public static void AddHeart(int number)
	{
		if(PlayerPrefs.HasKey(keyBoostShopHeart)) maxHeart = 5;
		else maxHeart = 5;
		int currentHeart = GetHeart ();

		currentHeart += number;
		if (currentHeart > maxHeart) {
			currentHeart = maxHeart;

		}
		// The timer starts only while the count is below the cap and no "sTimeDelayheart" key
		// exists, so that key's presence blocks a second start. This check runs before the zero
		// clamp, so a result of -1 still counts as below the cap.
		if (currentHeart < maxHeart && !PlayerPrefs.HasKey("sTimeDelayheart")) {
			TopBarMap.notificationHeart = true;

			TopBarMap.TimeDelayheart ();
			Debug.Log ("time heart begin running-------");
		}
		if (currentHeart < 0) {
			currentHeart = 0;
		}

		if (currentHeart < 6) {
			PlayerPrefs.SetInt ("PlayerHeart", currentHeart);
		} else
			PlayerPrefs.SetInt ("PlayerHeart", 5);
		
	}

	public static void SetCurrent_XP(int number)
	{
		PlayerPrefs.SetInt("CurrentXP",number);
	}

	/// <summary>
	/// Adds to the stored XP with no bound in either direction, reading and writing "CurrentXP".
	/// </summary>
	public static void AddCurrent_XP(int number)
	{
		int result =  GetCurrent_XP () + number;

		SetCurrent_XP (result);

	}
	public static int GetCurrent_XP()
	{
		return PlayerPrefsX.GetInt ("CurrentXP", 0);
	}
	//Time
	public static string convertTime(float timeLeft)
	{
		string minutes = Mathf.Floor(timeLeft / 60).ToString("00");
		string seconds = Mathf.Floor(timeLeft % 60).ToString("00");

		return (minutes + ":" + seconds);
	}
	//boost item
	//not fire duration item
	public static int GetNumberNotFire()
	{
		return PlayerPrefs.GetInt ("numberNotFire", 0);
	}

	/// <summary>
	/// The three boost counters (not fire, double coin, fast cook) share one pattern: add the delta
	/// and floor the result at zero, e.g. a count of 1 plus -3 stores 0.
	/// </summary>
	public static void AddNumberNotFire(int number)
	{
		int num = GetNumberNotFire ();
		num += number;
		if (num < 0) {
			num = 0;
		}
		PlayerPrefs.SetInt ("numberNotFire", num);
	}
	//DoubleCoid
	public static int GetNumberDoubleCoin()
	{
		return PlayerPrefs.GetInt ("numberDoubleCoin", 0);
	}

	public static void AddNumberDoubleCoin(int number)
	{
		int num = GetNumberDoubleCoin ();
		num += number;
		if (num < 0) {
			num = 0;
		}
		PlayerPrefs.SetInt ("numberDoubleCoin", num);
	}
	//fast cook
	public static int GetNumberFastCook()
	{
		return PlayerPrefs.GetInt ("numberFastCook", 0);
	}

	public static void AddNumberFastCook(int number)
	{
		int num = GetNumberFastCook ();
		num += number;
		if (num < 0) {
			num = 0;
		}
		PlayerPrefs.SetInt ("numberFastCook", num);
	}


	/// <summary>
	/// KEY save game----------------------
	/// </summary>
	public static void isSaveStar(int star,string level)
	{
		PlayerPrefs.SetInt(level,star);
		PlayerPrefs.Save();

	}
	/// <summary>
	/// Returns 0 for a level that was never saved, so 0 stars and an unplayed level look the same.
	/// </summary>
	public static int getStar(string level)
	{
		return PlayerPrefs.GetInt (level,0);

	}
	/// <summary>
	/// Stores the id as both key and value, so the entry acts as a presence marker rather than
	/// carrying data.
	/// </summary>
	public static void isSaveSomeThing(string ID)
	{
		PlayerPrefs.SetString (ID, ID);
		PlayerPrefs.Save();
	}


	/// <summary>
	/// Adds a delta to the mission count but writes only when the result is not negative, so a
	/// decrement past zero is dropped whole instead of clamped, e.g. 2 plus -3 leaves 2.
	/// </summary>
	public static void setNumberMission(int number)
	{ 
		int num = getNumberMission();
		num += number;
		if(num >= 0)
		{
			PlayerPrefs.SetInt("Text_mission_done", num);
			PlayerPrefs.Save();
		}



	}
	public static int getNumberMission(){
		return PlayerPrefs.GetInt("Text_mission_done",0);
	}

	//Mission Game Manage
	public const string Mission_No1 = "SERVE";
	public const string Mission_No2 = "DRINK";
	public const string Mission_No3 = "SANDWICH";
	public const string Mission_No4 = "COINS";
	public const string Mission_No5 = "TIPS";
	public const string Mission_No6 = "LOSE";
	public const string Mission_No7 = "THROW";
	//language
	public static List<objLanguages> objLanguage = new List<objLanguages>();

	/// <summary>
	/// Returns 1 when no language has been saved yet.
	/// </summary>
	public static int GetLanguage() {
		return PlayerPrefs.GetInt ("Language", 1);
	}
	public static void saveLanguage(int idLanguage)
	{
		PlayerPrefs.SetInt ("Language", idLanguage);

	}

	private void RewardCallBack()
	{
		FreeCoinGem.instance.reWardPopUp.SetActive (true);
	}


	//IAP

	public const string APP_BUNDLE_ID = "com.renvevan.dessertcookingcakemaker";
	//produc to sell
	public const string BUY_25_GEMS = "5Gems";
	public const string BUY_45_GEMS  = "30Gems";
	public const string BUY_100_GEMS = "60Gems";
	public const string BUY_2500_COINS = "500Coins";
	public const string BUY_4500_COINS = "3000Coins";
	public const string BUY_10000_COINS  = "6000Coins";
	public const string BUY_JUNIOR_CHEF_PACK = "juniorpack";
	public const string BUY_MASTER_CHEF_PACK = "masterpack";
	public const string BUY_SOUS_CHEF_PACK = "sounspack";
	public const string BUY_STARTER_PACK = "btnBuyStarterPack";
	public const string BUY_5_HEARTS = "ButtonBuy";


	//--------------boost-------------------
	public const string BOOST_TIMER = "btn-info-timer";
	public const string BOOST_CUSTOMER = "btn-info-customer";
	public const string BOOST_BOOST1 = "btn-info-boost1";
	public const string BOOST_BOOST2 = "btn-info-boost2";
	public const string BOOST_BOOST3 = "btn-info-boost3";
	public const string BOOST_HEART = "btn-info-heart";

	public const string is_buy_starter_pack = "is_buy_starter_pack";
	public const string is_buy_life = "is_buy_life";
	public const string is_show_congrast = "is_show_congrast";
	public const string is_show_new_version = "is_show_new_version";






	public const string STARTER_PACK = "com.renvevan.dessertcookingcakemaker.beststarterpack";
	public const string IAP_25_GEMS = "com.renvevan.dessertcookingcakemaker.5gems";
	public const string IAP_45_GEMS= "com.renvevan.dessertcookingcakemaker.45gems";
	public const string IAP_100_GEMS = "com.renvevan.dessertcookingcakemaker.100gems";
	public const string IAP_2500_COINS ="com.renvevan.dessertcookingcakemaker.2500coins";
	public const string IAP_4500_COINS = "com.renvevan.dessertcookingcakemaker.4500coins";
	public const string IAP_10000_COINS = "com.renvevan.dessertcookingcakemaker.10000coins";
	public const string IAP_JUNIOR_CHEF_PACK = "com.renvevan.dessertcookingcakemaker.juniorchefpack";
	public const string IAP_MASTER_CHEF_PACK = "com.renvevan.dessertcookingcakemaker.masterchefpack";
	public const string IAP_SOUS_CHEF_PACK = "com.renvevan.dessertcookingcakemaker.souschefpack";
	public const string IAP_5_HEARTS = "com.renvevan.dessertcookingcakemaker.upgradelifes";

	//PlayerDatabase
	public const string PATH_DATABASE = "PATH_DATABASE";
	public const string PATH_PLIST = "PATH_PLIST";

	//linking share
	public const string LINK_NEW_VERSION = "https://play.google.com/store/apps/details?id=com.renvevan.dessertcookingcakemaker";

	//SHOW PLIST
	public const string LINK_PLIST = "";
	public const string KEY_VERSION_CODE = "Version";
	public const string KEY_FORCE_UPDATE = "ForceUpdate";
	/// <summary>
	/// GameLost increments the lost counter on each loss and passes the sum of the lost and win
	/// counters to GameManage.showSbrOrAds.
	/// </summary>
	public const string KEY_INDEX_GAME_LOST = "indextGameLost";
	public const string KEY_INDEX_GAME_WIN = "IndextGameWin";
	public const string KEY_PLIST_ON = "ON";
	public const string KEY_PLIST_OFF = "OFF";
	public const string KEY_ALREADY_RATE_GAME = "isAlreadyRateGame";

	public const string custom_popup_name = "custom_popup_name";
	public const string custom_popup_text = "custom_popup_text";
	public const string custom_popup_url = "custom_popup_url";
	public const string custom_popup_canShow = "CanshowCustomPopup";

	public const string KEY_CONTENT_PLIST = "KEY_CONTENT_PLIST";
	public const string KEY_ADS_SHOW = "AdsShowEvery";
	public const string KEY_SP_SHOW = "SPShowEvery";
	public const string KEY_SBR_SHOW = "SBRShowEvery";
	public const string TestMode_PN = "TestMode_PN";
	public const string rateCounter1 = "rateCounter1";
	public const string rateCounter2 = "rateCounter2";
	public const string CanRate_ = "CanRate_";
	public const string RateSystem = "RateSystem";
	public const string rateTextStand = "rateTextStand";
	public const string rateText = "rateText";
	public const string AdsOnPause = "AdsOnPause";
	public const string AdsOnMenu = "AdsOnMenu";
	public const string numberGemReward = "numberGemReward";
	public const string numberCoinReward = "numberCoinReward";
	public const string CongratualationText = "CongratualationText";
	public const string numberGemRewardCongRat = "numberGemRewardCongRat";
	public const string numberCoinRewardCongRat = "numberCoinRewardCongRat";

	//plist
	public const string highScore = "highScoreLevel";


	//FB
	public const string isLoginFB = "isLoginFB";
	public const string isReward5GemFB = "isReward5GemFB";
	public const int number_top_FB_leaderbroad = 3;

	//Test FB

	public const string score_level_1 = "score_level_1";


	// Time delay between when the ad failed to show and the next retry.
	public const float _timeAds = 3f;
	public const float _timeAdsForHeart = 10f;

	//when play gameover
	public static bool HeatChoo = false;
	public static bool GemChoo = false;
	public static bool CloseGameobject = false;

	//Internet
	public static bool internetAvailable = true;

	//popup click
	public static bool ClosePupupRewardAdsFreeMenu = false;
	public static bool Earn1GemVideo = false;
	public static bool ClosePopupEarn1GemVideo = false;

	//reward popup
	public static bool isGemReward = false;
	public static bool isHeartReward = false;
}
