/*
 * Checks the end-of-level popups on a gameplay scene: the win screen's stars and bonus, the heart
 * charged for a loss, Replay and BackMap, and when the rating prompt, the starter pack offer or an
 * ad appears.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class GameOverTests : GameTest
{
	readonly GameManage manage;

	public GameOverTests()
	{
		manage = Scene.Gameplay();
	}

	/// <summary>
	/// The popups are children of the canvas root, found by name.
	/// </summary>
	GameObject Popup(string name)
	{
		return manage.transform.root.FindChild(name).gameObject;
	}

	[Fact]
	public void WinningACoinsLevelBetweenStar2AndStar3SavesTwoStarsAndPaysTheBandBonus()
	{
		Scene.LoadLevel(1);
		// Coins halfway between STAR2 and STAR3 give two stars.
		GameSetting.Current_Coins = (GameSetting.STAR2 + GameSetting.STAR3) / 2;

		manage.GameWin();
		GameWin win = manage._gameWin.GetComponent<GameWin>();
		// The continue button stays hidden until the win animation has played.
		Assert.False(((GameObject)Scene.Get(win, "btnGreat")).activeSelf);
		Run(5);

		Assert.Equal(2, PlayerPrefs.GetInt("numberStar1"));
		Assert.Equal(2, PlayerPrefs.GetInt("Levels"));
		Assert.Equal(GameSetting.Current_Coins, PlayerPrefs.GetInt("highScoreLevel1"));
		// The two-star band pays a bonus of 25 coins.
		Assert.Equal(25, GameConstan.GetCoin());
		Assert.Equal("+25", ((Text)Scene.Get(win, "bon3_txt")).text);
		Assert.Equal(1, PlayerPrefs.GetInt(GameConstan.KEY_INDEX_GAME_WIN));
		Image[] stars = (Image[])Scene.Get(win, "imgStar");
		Assert.True(stars[1].transform.GetChild(0).gameObject.activeSelf);
		Assert.False(stars[2].transform.GetChild(0).gameObject.activeSelf);
		Assert.Equal("+" + GameSetting.Current_Coins, ((Text)Scene.Get(win, "txtCoins")).text);
		Assert.True(((GameObject)Scene.Get(win, "btnGreat")).activeSelf);
		Assert.Equal(GameSetting.GameState.isGameover, GameSetting._gameState);
		NoExceptions();
	}

	[Fact]
	public void LosingALevelChargesAHeartCountsTheLossAndReplayNeedsAHeart()
	{
		Scene.LoadLevel(5);
		GameLost.errorPlay = true;

		manage._gameLose.SetActive(true);
		GameLost lose = manage._gameLose.GetComponent<GameLost>();
		Run(2);

		// The loss takes one of the starting 5 hearts and starts the heart refill timer.
		Assert.Equal(4, GameConstan.GetHeart());
		Assert.True(PlayerPrefs.HasKey("sTimeDelayheart"));
		Assert.Equal(1, PlayerPrefs.GetInt(GameConstan.KEY_INDEX_GAME_LOST));
		Assert.Equal("Icon/no-angry", lose.iconTypeError.GetComponent<Image>().sprite.name);
		Assert.True(lose.isError.activeSelf);
		Assert.False(lose.notErro.activeSelf);

		// STAR1 is zeroed first, which shows that Replay reloads the level's values from the
		// database.
		GameSetting.STAR1 = 0;
		lose.Replay();
		Assert.Equal(GameConstan.id_scene_gameplay, SceneManager.GetActiveScene().buildIndex);
		Assert.Equal(Sql("SELECT STAR1 FROM GamePlay WHERE LEVELS=5"), GameSetting.STAR1);
		Assert.False(GameLost.errorPlay);

		// Scene 0 is loaded and hearts are set to 0 first. Replay then only opens the buy-heart
		// popup and loads no scene.
		SceneManager.LoadScene(0);
		PlayerPrefs.SetInt("PlayerHeart", 0);
		lose.Replay();
		Assert.True(lose.buyHeart.activeSelf);
		Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
		NoExceptions();
	}

	[Fact]
	public void BackMapShowsTheStarterPackOfferOnceThenLoadsTheMapOfTheLevelsRange()
	{
		Scene.LoadLevel(170);
		manage._gameLose.SetActive(true);
		GameLost lose = manage._gameLose.GetComponent<GameLost>();
		manage.hasStaterPack = true;

		// The first BackMap shows the starter pack offer in place of leaving and clears the flag.
		// The second shows the loading screen and an ad, then loads the map for level 170's range.
		lose.BackMap();
		Assert.True(manage.PopupStarterPack.activeSelf);
		Assert.False(manage.hasStaterPack);

		lose.BackMap();
		Assert.NotNull(lose.transform.root.FindChild("Loading(Clone)"));
		Assert.Contains("show ads when loading", log);
		Run(GameConstan.time_run_animation_loading + 0.5f);
		Assert.Equal(GameConstan.id_scene_map2, SceneManager.GetActiveScene().buildIndex);
		NoExceptions();
	}

	[Fact]
	public void TheRatePromptComesAtTheCountsTheCommentsGive()
	{
		var prompts = new List<int>();
		// Each count is checked on its own, with the popup closed again after each, so the list
		// holds only the counts that open it.
		for (int count = 1; count <= 18; count++)
		{
			LogicShowPopupGameoverController.showRateCouter(count);
			if (Popup("Rating").activeSelf) prompts.Add(count);
			Popup("Rating").SetActive(false);
		}
		Assert.Equal(new[] { 3, 6, 8, 13, 18 }, prompts);
		Assert.False(Popup("RatingStand").activeSelf);
	}

	[Fact]
	public void TheStarterPackOfferWinsOverTheAd()
	{
		// Count 2 shows an ad. Count 4 offers the starter pack and shows no ad, and after any
		// purchase count 6 shows no ad either.
		LogicShowPopupGameoverController.showSbrOrAds(2);
		Assert.Contains("show ads when game Over", log);
		Assert.False(manage.hasStaterPack);

		log.Clear();
		LogicShowPopupGameoverController.showSbrOrAds(4);
		Assert.True(manage.hasStaterPack);
		Assert.DoesNotContain("show ads when game Over", log);

		PlayerPrefs.SetInt("buyAnyThing", 1);
		LogicShowPopupGameoverController.showSbrOrAds(6);
		Assert.DoesNotContain("show ads when game Over", log);
	}

	[Fact]
	public void NothingShowsAfterAStarterPackIsBought()
	{
		// Once the starter pack is bought, neither count shows an offer or an ad.
		PlayerPrefs.SetInt(GameConstan.is_buy_starter_pack, 1);
		LogicShowPopupGameoverController.showSbrOrAds(2);
		LogicShowPopupGameoverController.showSbrOrAds(4);
		Assert.False(manage.hasStaterPack);
		Assert.DoesNotContain("show ads when game Over", log);
	}

	[Fact]
	public void SendRatePaysTheRewardOpensTheStoreMarksTheGameRatedAndCloses()
	{
		LogicShowPopupGameoverController.ShowRate();
		RatingManager rating = Popup("Rating").GetComponent<RatingManager>();
		Assert.Equal(PlayerPrefs.GetString("rateText"), rating.TextRate.text);

		rating.SendRate();
		// Rating adds 5 gems to the starting 3 and 500 coins.
		Assert.Equal(3 + 5, GameConstan.GetGem());
		Assert.Equal(500, GameConstan.GetCoin());
		Assert.Contains(log, l => l.StartsWith("OpenURL: https://play.google.com/store/apps/details?id="));
		Assert.True(PlayerPrefs.HasKey(GameConstan.KEY_ALREADY_RATE_GAME));
		Run(0.5f);
		Assert.False(rating.gameObject.activeSelf);
		NoExceptions();
	}

	[Fact]
	public void TheStandVariantShowsItsOwnTextWithNoRewardAndCloseRateCloses()
	{
		// Changing the plist's ON value to OFF sends the prompt to the stand variant.
		PlayerPrefs.SetString(GameConstan.KEY_CONTENT_PLIST, PlayerPrefs.GetString(GameConstan.KEY_CONTENT_PLIST).Replace("<string>ON</string>", "<string>OFF</string>"));
		LogicShowPopupGameoverController.showRateCouter(3);
		Assert.False(Popup("Rating").activeSelf);
		RatingManager rating = Popup("RatingStand").GetComponent<RatingManager>();
		Assert.True(rating.gameObject.activeSelf);
		Assert.Equal(PlayerPrefs.GetString("rateTextStand"), rating.TextRate.text);
		// The stand variant gives no gems and no coins.
		Assert.Equal(0, rating.NumberAddGem + rating.numberAddCoin);

		rating.closeRate();
		Run(0.5f);
		Assert.False(rating.gameObject.activeSelf);
		NoExceptions();
	}

	[Fact]
	public void NoSecondPromptAfterSendRate()
	{
		LogicShowPopupGameoverController.showRateCouter(3);
		Popup("Rating").GetComponent<RatingManager>().SendRate();
		Run(0.5f);

		// After rating, count 6 no longer opens the prompt and pays nothing more. It logs the
		// already-rated message instead.
		LogicShowPopupGameoverController.showRateCouter(6);
		Assert.False(Popup("Rating").activeSelf);
		Assert.Equal(3 + 5, GameConstan.GetGem());
		Assert.Contains("i'm rated this game", log);
	}
}
