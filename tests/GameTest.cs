/*
 * The base class for every test class here. Its constructor resets the player loop, preferences
 * and game statics, and points PATH_DATABASE at a temporary copy of the shipped database. It also
 * records every log message so tests can check the output and catch exceptions. Dispose detaches
 * the log handler and deletes the copy. The assembly attribute runs tests one after another,
 * because they all share these statics.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the player afresh: an empty scene, no saved preferences, the game's statics as
/// a new process has them, and its own copy of the shipped database (through PATH_DATABASE).
/// </summary>
public abstract class GameTest : IDisposable
{
	/// <summary>
	/// Filled by Log for the current test only.
	/// </summary>
	protected readonly List<string> log = new List<string>();
	readonly string database = Path.GetTempFileName();

	protected GameTest()
	{
		PlayerLoop.Reset();
		PlayerPrefs.DeleteAll();
		// Each test works on its own copy, so writes from one test cannot affect another.
		File.Copy(Path.Combine(Application.dataPath, GameConstan.dataName), database, true);
		PlayerPrefs.SetString(GameConstan.PATH_DATABASE, database);
		// The platform, the network and the purchase approval are fixed here, so tests that depend
		// on them start the same every time.
		Application.platform = RuntimePlatform.LinuxPlayer;
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		UnityEngine.Purchasing.UnityPurchasing.SetApproved(false);
		GameSetting._gameState = GameSetting.GameState.isPlaying;
		GameSetting.isTestGame = false;
		GameSetting.Current_Coins = GameSetting.Current_Heart = GameSetting.Current_Gems = 0;
		GameManage.num_customer = 0;
		PlayerController.curr_custom = 0;
		PlayerController.hungry = GameLost.errorPlay = RatingManager.showRateStand = false;
		TutorialController.isTutorial = TutorialUpgrade.isTutorial = TutorialRes2.isTutorial = TutorialRes3.isTutorial = false;
		// Attached last and detached in Dispose, so instances from earlier tests do not keep
		// filling their own lists.
		Application.logMessageReceived += Log;
	}

	void Log(string message, string stackTrace, LogType type)
	{
		// Exceptions are marked with a prefix, which is what NoExceptions looks for.
		log.Add(type == LogType.Exception ? "Exception: " + message : message);
	}

	public void Dispose()
	{
		Application.logMessageReceived -= Log;
		File.Delete(database);
	}

	protected static void Run(float seconds)
	{
		// Advances game time in steps of 0.05 s. For example, Run(1) is about 20 frames.
		PlayerLoop.Run(seconds, 0.05f);
	}

	protected void NoExceptions()
	{
		Assert.DoesNotContain(log, l => l.StartsWith("Exception"));
	}

	/// <summary>Reads this test's database back with SQL.</summary>
	protected long Sql(string query)
	{
		// Opens a new connection to this test's database file each time, and converts the single
		// result to a long.
		using (var connection = new SqliteConnection("URI=file:" + database))
		{
			connection.Open();
			SqliteCommand command = connection.CreateCommand();
			command.CommandText = query;
			return Convert.ToInt64(command.ExecuteScalar());
		}
	}
}
