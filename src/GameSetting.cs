/*
 * Holds the game's shared state as static fields that other classes read and write directly:
 * currency, the current level's targets and results, upgrade levels, prices and cook times, and
 * flags for login, purchases, network and test play. The static methods wrap
 * MobileNativePopups.OpenAlertDialog to show fixed native alerts for no connection, too few gems
 * or coins and a new version, plus alerts worded by the caller. Their button callbacks either open
 * a URL or only log, so none of them change these fields.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using TheNextFlow.UnityPlugins;
using TheNextFlow.UnityPlugins.Example;
using PaperPlaneTools;

public class GameSetting : MonoBehaviour
{
	/// <summary>
	/// Starting balances before anything else sets them: 0 coins and 3 gems.
	/// </summary>
	public static int PlayerCoins = 0;
	public static int PlayerGems = 3;

	public static int Square_Pan_Num;
	public static int Round_Pan_Num;
	public static int Dish_Bugger_Num;
	public static int Dish_Hotdog_Num;

	public static float TimeMeat;
	public static float TimeSausage;
	public static float TimeSoda;
	public static float TimeFried;

	public static int XP_COINS;
	public static int CUS_NUM;

	public static int COINS_LEVEL;
	public static int TIME_LEVEL;
	/// <summary>
	/// GameWin grades a result against STAR2 and STAR3: below STAR2 earns one star, from STAR3 up
	/// earns three, and anything between earns two. With STAR2 at 100 and STAR3 at 200, a result of
	/// 150 earns two. On a replay, STAR is a count that new stars must beat, together with the
	/// saved best, before GameWin stores them.
	/// </summary>
	public static int STAR;
	public static int STAR1;
	public static int STAR2;
	public static int STAR3;
	public static int TIME_CUS;

	public static int TIME_COOK_MEAT;
	public static int TIME_COOK_SAUSAGE;
	public static int TIME_COOK_SODA;

	/// <summary>
	/// Results of the level just played; GameWin grades coins, hearts or gems among these depending
	/// on isFinish.
	/// </summary>
	public static int Current_Coins;
	public static int Current_XP;
	public static int Current_Heart;
	public static int Current_Gems;
	public static int NUM_FOOD;
	public static float[] ListTimeCus;
	public static float[] ListTimeCusRandom;
	/// <summary>
	/// The level number that GameWin uses in its PlayerPrefs keys and to choose bonus sizes.
	/// </summary>
	public static int Num_Levels;
	/// <summary>
	/// Selects which result GameWin grades: 1, 2, 5 to 9 and 11 use coins; 3, 10, 13 and 15 use
	/// hearts; 4, 12 and 14 use gems.
	/// </summary>
	public static int isFinish;

	public static int FoodID1;
	public static int FoodID2;
	public static int FoodID3;

	public static int AlreadyReviewed;


	//Check level up
	public static int FriedUp;
	public static int MachineUp;
	public static int LettuceUp;
	public static int CheeseUp;
	public static int SodaUp;
	public static int CokeUp;
	public static int ChetkupUp;
	public static int TomatoUp;
	public static int SausageUp;
	public static int MeatUp;
	public static int HotdogUp;
	public static int BurgerUp;

	//unlock All Level
	public static bool unlock_aLl_level;

	//Garden 1
	public static int PriceMeat;
	public static int PriceSausage;
	public static int PriceHotdog;
	public static int PriceBurger;
	public static int PriceTomato;
	public static int PriceLettuce;
	public static int PriceChesse;
	public static int PriceKetchup;
	public static int PriceSoda;

	//Garden 2
	public static int PricePotato;
	public static int PriceBurrito;
	public static int PriceTaco;
	public static int PriceCheese;
	public static int PriceMeat2;
	public static int PriceGuacaole;
	public static int PriceChilli;
	public static int PriceYorgurt;
	public static int PriceSalad;
	public static int PriceSoda2;
	public static int PriceNacho;

	public static int BurritoUp;
	public static int TacoUp;
	public static int Cheese2Up;
	public static int Meat2Up;
	public static int GuacaoleUp;
	public static int ChilliUp;
	public static int YorgurtUp;
	public static int SaladUp;
	public static int NachoUp;
	public static int MachineNachoUp;
	public static int Soda2Up;
	/// <summary>
	/// The R3_ through R7_ groups each repeat the same set of price and level fields under their
	/// own prefix.
	/// </summary>
	public static int R3_PriceBurrito;
	public static int R3_PriceTaco;
	public static int R3_PriceCheese;
	public static int R3_PriceMeat2;
	public static int R3_PriceGuacaole;
	public static int R3_PriceChilli;
	public static int R3_PriceYorgurt;
	public static int R3_PriceSalad;
	public static int R3_PriceSoda2;
	public static int R3_PriceNacho;

	public static int R3_CokeUp;
	public static int R3_BurritoUp;
	public static int R3_TacoUp;
	public static int R3_Cheese2Up;
	public static int R3_Meat2Up;
	public static int R3_GuacaoleUp;
	public static int R3_ChilliUp;
	public static int R3_YorgurtUp;
	public static int R3_SaladUp;
	public static int R3_NachoUp;
	public static int R3_MachineNachoUp;
	public static int R3_Soda2Up;
	public static int R4_PriceBurrito;
	public static int R4_PriceTaco;
	public static int R4_PriceCheese;
	public static int R4_PriceMeat2;
	public static int R4_PriceGuacaole;
	public static int R4_PriceChilli;
	public static int R4_PriceYorgurt;
	public static int R4_PriceSalad;
	public static int R4_PriceSoda2;
	public static int R4_PriceNacho;
	public static int R4_CokeUp;
	public static int R4_BurritoUp;
	public static int R4_TacoUp;
	public static int R4_Cheese2Up;
	public static int R4_Meat2Up;
	public static int R4_GuacaoleUp;
	public static int R4_ChilliUp;
	public static int R4_YorgurtUp;
	public static int R4_SaladUp;
	public static int R4_NachoUp;
	public static int R4_MachineNachoUp;
	public static int R4_Soda2Up;
	public static int R5_PriceBurrito;
	public static int R5_PriceTaco;
	public static int R5_PriceCheese;
	public static int R5_PriceMeat2;
	public static int R5_PriceGuacaole;
	public static int R5_PriceChilli;
	public static int R5_PriceYorgurt;
	public static int R5_PriceSalad;
	public static int R5_PriceSoda2;
	public static int R5_PriceNacho;
	public static int R5_CokeUp;
	public static int R5_BurritoUp;
	public static int R5_TacoUp;
	public static int R5_Cheese2Up;
	public static int R5_Meat2Up;
	public static int R5_GuacaoleUp;
	public static int R5_ChilliUp;
	public static int R5_YorgurtUp;
	public static int R5_SaladUp;
	public static int R5_NachoUp;
	public static int R5_MachineNachoUp;
	public static int R5_Soda2Up;
	public static int R6_PriceBurrito;
	public static int R6_PriceTaco;
	public static int R6_PriceCheese;
	public static int R6_PriceMeat2;
	public static int R6_PriceGuacaole;
	public static int R6_PriceChilli;
	public static int R6_PriceYorgurt;
	public static int R6_PriceSalad;
	public static int R6_PriceSoda2;
	public static int R6_PriceNacho;
	public static int R6_CokeUp;
	public static int R6_BurritoUp;
	public static int R6_TacoUp;
	public static int R6_Cheese2Up;
	public static int R6_Meat2Up;
	public static int R6_GuacaoleUp;
	public static int R6_ChilliUp;
	public static int R6_YorgurtUp;
	public static int R6_SaladUp;
	public static int R6_NachoUp;
	public static int R6_MachineNachoUp;
	public static int R6_Soda2Up;
	public static int R7_PriceBurrito;
	public static int R7_PriceTaco;
	public static int R7_PriceCheese;
	public static int R7_PriceMeat2;
	public static int R7_PriceGuacaole;
	public static int R7_PriceChilli;
	public static int R7_PriceYorgurt;
	public static int R7_PriceSalad;
	public static int R7_PriceSoda2;
	public static int R7_PriceNacho;
	public static int R7_CokeUp;
	public static int R7_BurritoUp;
	public static int R7_TacoUp;
	public static int R7_Cheese2Up;
	public static int R7_Meat2Up;
	public static int R7_GuacaoleUp;
	public static int R7_ChilliUp;
	public static int R7_YorgurtUp;
	public static int R7_SaladUp;
	public static int R7_NachoUp;
	public static int R7_MachineNachoUp;
	public static int R7_Soda2Up;

	//FB Login
	public static bool isFBLogin;

	/// <summary>
	/// Every cook time in this group starts at 7 until other code sets it.
	/// </summary>
	public static int TimeBurger = 7;
	public static int TimeHotdog = 7;
	public static int TimeBurrito = 7;
	public static int TimeTaco = 7;
	public static int TimeMachineNacho = 7;

	/// <summary>
	/// Each of the R3_ to R7_ prefixes repeats the same three times with the same default of 7.
	/// </summary>
	public static int R3_TimeBurrito = 7;
	public static int R3_TimeTaco = 7;
	public static int R3_TimeMachineNacho = 7;
	public static int R4_TimeBurrito = 7;
	public static int R4_TimeTaco = 7;
	public static int R4_TimeMachineNacho = 7;
	public static int R5_TimeBurrito = 7;
	public static int R5_TimeTaco = 7;
	public static int R5_TimeMachineNacho = 7;
	public static int R6_TimeBurrito = 7;
	public static int R6_TimeTaco = 7;
	public static int R6_TimeMachineNacho = 7;
	public static int R7_TimeBurrito = 7;
	public static int R7_TimeTaco = 7;
	public static int R7_TimeMachineNacho = 7;

	/// <summary>
	/// Starts as an empty list rather than null, so callers can add to it at once.
	/// </summary>
	public static List<string> localPriceArray = new List<string>();

	public static string IAP_Currency;
	public static bool is_IAP_Screen;

	//game gamestate
	public enum GameState
	{
		isPlaying, isPause, isGameover
	}
	/// <summary>
	/// A static enum field starts at its first member, isPlaying; GameWin moves it to isGameover
	/// when the win screen starts.
	/// </summary>
	public static GameState _gameState;

	/// <summary>
	/// When set, GameWin awards three stars whatever the result was.
	/// </summary>
	public static bool isTestGame;
	public static bool isHasInternet;

	public static void showNoInternetPopup()
	{
		// The single OK button only logs, so closing this alert leaves every field here unchanged.
		MobileNativePopups.OpenAlertDialog("No Internet Connection!", "No internet connection avaiable. Please make sure your device is connected to the internet.", "OK",
		                                   () => { Debug.Log("Cancel was pressed"); });
	}

	public static void PopupNotEnoughGem()
	{
		print("PopupNotEnoughGem");
		// Shown with an empty title; the text tells the player both that gems are short and that
		// the device is offline.
		MobileNativePopups.OpenAlertDialog(string.Empty, "You don't have enough gems. You are currently not connected to the internet.", "OK",
			 () => { Debug.Log("Cancel was pressed"); });
	}
	public static void PopupNotEnoughCoin()
	{
		print("PopupNotEnoughCoin");
		// Same shape as the gem alert, worded for coins.
		MobileNativePopups.OpenAlertDialog(string.Empty, "You don't have enough coins. You are currently not connected to the internet.", "OK",
			 () => { Debug.Log("Cancel was pressed"); });
	}

	public static void showHasNewVersionAskToUpdatePopup()
	{
		// The version in the message comes from the PlayerPrefs key "Version". The first button
		// opens the app's store page; the second only logs and closes the alert.
		MobileNativePopups.OpenAlertDialog("New version avaiable!", "A new version of Super Chef (" + PlayerPrefs.GetString("Version") + ") is avaiable. Would you like to download it now?", "Update", "Don't Update",
											() =>
											{
												string url = "https://play.google.com/store/apps/details?id=com.renvevan.dessertcookingcakemaker";
												Application.OpenURL(url);
											},
										  	() => { Debug.Log("Cancel was pressed"); });
	}

	public static void showHasNewVersionForceUpdatePopup()
	{
		// One button is offered and pressing it opens the store page, so this alert has no button
		// that only closes it.
		MobileNativePopups.OpenAlertDialog("New version avaiable!", "A new version of Super Chef (" + PlayerPrefs.GetString("Version") + ") is avaiable.", "Update",
										   () =>
										   {
											   string url = "https://play.google.com/store/apps/details?id=com.renvevan.dessertcookingcakemaker";
											   Debug.Log("Cancel was pressed");
											   Application.OpenURL(url);
										   });
	}

	public static void customPopup(string title, string content, string url)
	{
		// "Yes" passes the given url to Application.OpenURL unchanged; "No" only logs.
		MobileNativePopups.OpenAlertDialog(title,content, "Yes", "No",
											() =>
											{
												Application.OpenURL(url);
												
											},
										  () => { Debug.Log("Cancel was pressed"); });
	}

	public static void  PopupAlertConfirm(string title, string content, string nameButton)
	{
		// One button labelled with nameButton; pressing it only logs.
		MobileNativePopups.OpenAlertDialog(title,content, nameButton,
			() => { Debug.Log("Cancel was pressed"); });
	}

	public static void showLocalNotification(string content, float numberMinutes)
	{
	}

	public static void ScheduleNotification(float numberMinutes, string content)
	{
	}

	public static void RegisterForNotification()
	{
	}

	public static Dictionary<string, object> parameters = new Dictionary<string, object>();
}
