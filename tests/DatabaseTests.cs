/*
 * Runs the Database helpers against the test's own copy of the database and reads the rows back
 * with SQL.
 */
using Xunit;

public class DatabaseTests : GameTest
{
	[Fact]
	public void TheHelpersSaveStarsUnlockLevelsResetAndMarkMissions()
	{
		Database.update_Star(3, 2);
		Assert.Equal(2, Sql("SELECT STAR FROM GamePlay WHERE LEVELS=3"));
		// Saves 3 stars for level 4 and also unlocks level 5.
		Database.update_Star_unlockl(4, 3);
		Assert.Equal(3, Sql("SELECT STAR FROM GamePlay WHERE LEVELS=4"));
		Assert.Equal(1, Sql("SELECT UNLOCK FROM GamePlay WHERE LEVELS=5"));
		Database.update_unlockl(70);
		Assert.Equal(1, Sql("SELECT UNLOCK FROM GamePlay WHERE LEVELS=70"));

		// The reset clears stars and unlocks for levels up to 60, except that level 1 stays
		// unlocked. Level 70 is left as it was.
		Database.ResetDatabase();
		Assert.Equal(1, Sql("SELECT SUM(UNLOCK) FROM GamePlay WHERE LEVELS<=60"));
		Assert.Equal(1, Sql("SELECT UNLOCK FROM GamePlay WHERE LEVELS=1"));
		Assert.Equal(0, Sql("SELECT SUM(STAR) FROM GamePlay WHERE LEVELS<=60"));
		Assert.Equal(1, Sql("SELECT UNLOCK FROM GamePlay WHERE LEVELS=70"));

		Database.update_isFinishMission("EARN 1000 COINS");
		// No mission is marked done for "SERVE" here.
		Database.update_isDoneMission("SERVE");
		Assert.Equal(1, Sql("SELECT SUM(IS_FINISH) FROM MISSION"));
		Assert.Equal(1, Sql("SELECT IS_FINISH FROM MISSION WHERE CONTENT='EARN 1000 COINS'"));
		Assert.Equal(0, Sql("SELECT SUM(IS_DONE) FROM MISSION"));

		GameConstan._numberResultUpdate4 = 10;
		// The new result is the count plus the value already kept for that mission: 4 + 10 = 14.
		Database.update_missionCurResult(4, GameConstan.Mission_No4);
		Assert.Equal(14, Sql("SELECT CUR_RESULT FROM MISSION WHERE CONTENT='EARN 1000 COINS'"));
	}

	[Fact]
	public void TheMissionCountGoesToEveryMissionThatHoldsTheWord()
	{
		// The added row and 'SELL 20 DRINK' both get the count. 'SERVE 30 CUSTOMERS' stays at 0.
		Sql("INSERT INTO MISSION (CONTENT) VALUES ('SERVE 5 DRINK IN ONE DAY')");
		GameConstan._numberResultUpdate2 = 0;
		Database.update_missionCurResult(3, GameConstan.Mission_No2);
		Assert.Equal(3, Sql("SELECT CUR_RESULT FROM MISSION WHERE CONTENT='SELL 20 DRINK'"));
		Assert.Equal(3, Sql("SELECT CUR_RESULT FROM MISSION WHERE CONTENT='SERVE 5 DRINK IN ONE DAY'"));
		Assert.Equal(0, Sql("SELECT CUR_RESULT FROM MISSION WHERE CONTENT='SERVE 30 CUSTOMERS'"));
	}
}
