using System;
using UnityEngine;
using Mono.Data.Sqlite;

/// <summary>
/// Reads a level's row of the GamePlay table into GameSetting. A level with no row leaves
/// GameSetting as it was.
/// </summary>
public class LoadData : MonoBehaviour {
	public static LoadData instance;

	void Awake () {
		instance = this;
	}

	public void LoadInfoGameplay (int level) {
		if (ReadLevel (level)) {
			GameSetting.Num_Levels = level;
			GameSetting.STAR = Column ("STAR");
			GameSetting.STAR1 = Column ("STAR1");
			GameSetting.STAR2 = Column ("STAR2");
			GameSetting.STAR3 = Column ("STAR3");
			GameSetting.TIME_LEVEL = Column ("TIME_LEVEL");
			GameSetting.CUS_NUM = Column ("CUS_NUM");
			GameSetting.TIME_CUS = Column ("TIME_CUS");
			GameSetting.isFinish = Column ("isFinish");
		}
		CloseLevel ();
	}

	/// <summary>
	/// Each of the level's customers comes a random randomTimeCus1 to randomTimeCus2 seconds after
	/// the one before: ListTimeCusRandom holds the gaps, ListTimeCus the times they add up to.
	/// </summary>
	public void LoadTimeCharacterRandom (int level) {
		if (ReadLevel (level)) {
			int count = Column ("CUS_NUM");
			GameSetting.ListTimeCus = new float[count];
			GameSetting.ListTimeCusRandom = new float[count];
			float time = 0;
			for (int i = 0; i < count; i++) {
				GameSetting.ListTimeCusRandom [i] = UnityEngine.Random.Range (GameConstan.randomTimeCus1, GameConstan.randomTimeCus2);
				time += GameSetting.ListTimeCusRandom [i];
				GameSetting.ListTimeCus [i] = time;
			}
		}
		CloseLevel ();
	}

	public void LoadFood (int level) {
		if (ReadLevel (level)) {
			GameSetting.NUM_FOOD = Column ("NUM_FOOD");
			GameSetting.FoodID1 = Column ("FoodID1");
			GameSetting.FoodID2 = Column ("FoodID2");
			GameSetting.FoodID3 = Column ("FoodID3");
		}
		CloseLevel ();
	}

	bool ReadLevel (int level) {
		Database.ConnectDB ();
		Database._cmd = Database._conn.CreateCommand ();
		Database._cmd.CommandText = "SELECT * FROM GamePlay WHERE LEVELS=@level";
		Database._cmd.Parameters.Add (new SqliteParameter ("@level", level));
		Database._reader = Database._cmd.ExecuteReader ();
		return Database._reader.Read ();
	}

	int Column (string name) {
		return Convert.ToInt32 (Database._reader [name]);
	}

	void CloseLevel () {
		Database._reader.Close ();
		Database._conn.Close ();
	}
}
