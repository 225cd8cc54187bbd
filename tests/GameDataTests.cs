/*
 * Checks that a new gameplay scene stores the rating texts and settings plist in PlayerPrefs, and
 * that LoadLevel copies a level's row from the database into GameSetting.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameDataTests : GameTest
{
	[Fact]
	public void TheSceneKeepsTheSettingsPlistAndLoadsALevelFromTheDatabase()
	{
		Scene.Gameplay();

		Assert.Equal("3", PlayerPrefs.GetString("rateCounter1"));
		Assert.StartsWith("Enjoying", PlayerPrefs.GetString("rateText"));
		Assert.Contains("<key>SPShowEvery</key>", PlayerPrefs.GetString(GameConstan.KEY_CONTENT_PLIST));

		Scene.LoadLevel(40);
		Assert.Equal(40, GameSetting.Num_Levels);
		Assert.Equal(Sql("SELECT isFinish FROM GamePlay WHERE LEVELS=40"), GameSetting.isFinish);
		Assert.Equal(Sql("SELECT STAR2 FROM GamePlay WHERE LEVELS=40"), GameSetting.STAR2);
		Assert.Equal(Sql("SELECT TIME_CUS FROM GamePlay WHERE LEVELS=40"), GameSetting.TIME_CUS);
		Assert.Equal(Sql("SELECT NUM_FOOD FROM GamePlay WHERE LEVELS=40"), GameSetting.NUM_FOOD);
		Assert.Equal(Sql("SELECT FoodID2 FROM GamePlay WHERE LEVELS=40"), GameSetting.FoodID2);
		// Customer arrival times are running sums of random gaps, and each gap lies within the
		// configured bounds. So the last arrival time equals the sum of all gaps, to three decimal
		// places.
		Assert.Equal(GameSetting.CUS_NUM, GameSetting.ListTimeCus.Length);
		Assert.All(GameSetting.ListTimeCusRandom, gap => Assert.InRange(gap, GameConstan.randomTimeCus1, GameConstan.randomTimeCus2));
		Assert.Equal(GameSetting.ListTimeCusRandom.Sum(), GameSetting.ListTimeCus.Last(), 3);

		// A level missing from the database leaves the previous level's settings in place.
		Scene.LoadLevel(999);
		Assert.Equal(40, GameSetting.Num_Levels);
		Assert.Equal(Sql("SELECT STAR1 FROM GamePlay WHERE LEVELS=40"), GameSetting.STAR1);
		NoExceptions();
	}
}
