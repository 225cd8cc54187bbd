/*
 * Tests the GameConstan helpers that keep the player's wallet and progress in PlayerPrefs. It
 * checks that the top bar texts update when amounts change and that hearts, boosts and the mission
 * count are kept within their limits.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WalletTests : GameTest
{
	[Fact]
	public void TheWalletKeepsCoinsGemsXpBoostsStarsFlagsAndTheLanguage()
	{
		Transform canvas = new GameObject("Canvas").transform;
		TopBarMap bar = Scene.Show(Scene.Make<TopBarMap>("TopBarMap", canvas));
		NeedBuyCus needBuy = Scene.Show(Scene.Make<NeedBuyCus>("NeedBuyCus", canvas));

		// A new player starts with 3 gems.
		Assert.Equal(3, GameConstan.GetGem());
		GameConstan.AddGem(2);
		GameConstan.AddCoin(100);
		// Both bars show the new totals right after Add, with no frame run in between.
		Assert.Equal("5", bar.txtGem.text);
		Assert.Equal("100", bar.txtCoin.text);
		Assert.Equal("5", needBuy.txtGem.text);
		// Spending more coins than the player has leaves a negative balance: 100 - 150 = -50.
		GameConstan.TruCoin(150);
		Assert.Equal(-50, GameConstan.GetCoin());

		GameConstan.AddCurrent_XP(30);
		GameConstan.AddCurrent_XP(30);
		Assert.Equal(60, GameConstan.GetCurrent_XP());
		GameConstan.AddNumberNotFire(2);
		Assert.Equal(2, GameConstan.GetNumberNotFire());
		GameConstan.isSaveStar(3, "numberStar7");
		Assert.Equal(3, GameConstan.getStar("numberStar7"));
		GameConstan.isSaveSomeThing(GameConstan.is_show_congrast);
		Assert.Equal(GameConstan.is_show_congrast, PlayerPrefs.GetString(GameConstan.is_show_congrast));
		Assert.Equal(1, GameConstan.GetLanguage());
		GameConstan.saveLanguage(2);
		Assert.Equal(2, GameConstan.GetLanguage());
		// 125 seconds are formatted as minutes and seconds, 02:05.
		Assert.Equal("02:05", GameConstan.convertTime(125));
	}

	[Fact]
	public void HeartsStayWithinTheCapAndALossStartsTheRefillTimerOnce()
	{
		Assert.Equal(5, GameConstan.GetHeart());
		// Hearts stop at the cap of 5, and a full count starts no refill timer.
		GameConstan.AddHeart(3);
		Assert.Equal(5, GameConstan.GetHeart());
		Assert.False(PlayerPrefs.HasKey("sTimeDelayheart"));

		// The first loss starts the refill timer. Later losses keep the saved timer value, and
		// hearts stop at 0.
		GameConstan.AddHeart(-1);
		Assert.Equal(4, GameConstan.GetHeart());
		Assert.True(TopBarMap.notificationHeart);
		Assert.True(PlayerPrefs.HasKey("sTimeDelayheart"));
		PlayerPrefs.SetString("sTimeDelayheart", "started");
		GameConstan.AddHeart(-10);
		Assert.Equal(0, GameConstan.GetHeart());
		Assert.Equal("started", PlayerPrefs.GetString("sTimeDelayheart"));

		// A negative saved count reads as 0 and is saved back as 0. A count above the cap reads as
		// 5.
		PlayerPrefs.SetInt("PlayerHeart", -3);
		Assert.Equal(0, GameConstan.GetHeart());
		Assert.Equal(0, PlayerPrefs.GetInt("PlayerHeart"));
		PlayerPrefs.SetInt("PlayerHeart", 9);
		Assert.Equal(5, GameConstan.GetHeart());
	}

	[Fact]
	public void BoostCountsNeverGoBelowZero()
	{
		// Going below zero leaves a boost count at 0. For example, 1 - 3 gives 0, not -2.
		GameConstan.AddNumberDoubleCoin(1);
		GameConstan.AddNumberDoubleCoin(-3);
		GameConstan.AddNumberFastCook(-1);
		GameConstan.AddNumberNotFire(-1);
		Assert.Equal(0, GameConstan.GetNumberDoubleCoin());
		Assert.Equal(0, GameConstan.GetNumberFastCook());
		Assert.Equal(0, GameConstan.GetNumberNotFire());
	}

	[Fact]
	public void AMissionCountChangeThatWouldGoBelowZeroIsIgnored()
	{
		// A change of -5 from 2 would go below zero, so it is ignored. A change of -2 reaches
		// exactly 0.
		GameConstan.setNumberMission(2);
		GameConstan.setNumberMission(-5);
		Assert.Equal(2, GameConstan.getNumberMission());
		GameConstan.setNumberMission(-2);
		Assert.Equal(0, GameConstan.getNumberMission());
	}
}
