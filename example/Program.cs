// The start: does the engine's part for the gameplay scene and runs the game's scripts on the
// stand-in's player loop. One customer walks in, orders, is served as the kitchen would serve
// it and leaves; then the level is won. Usage: dotnet run --project example [level]
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
	const float Frame = 1f / 30f;

	public static void Main(string[] args)
	{
		int level = args.Length > 0 ? int.Parse(args[0]) : 1;
		GameManage manage = Scene.Gameplay();
		Scene.LoadLevel(level);
		Say("Level " + GameSetting.Num_Levels + ": goal type " + GameSetting.isFinish + ", stars at " + GameSetting.STAR1 + " / " + GameSetting.STAR2 + " / " + GameSetting.STAR3
			+ ", " + GameSetting.CUS_NUM + " customers, patience " + GameSetting.TIME_CUS + " s");
		Say("Saved progress: Levels = " + PlayerPrefs.GetInt("Levels", 1));

		ListOrder counter = Scene.Counter(0);
		PlayerController customer = Scene.Customer(counter, -3);
		for (int i = 0; i < 600 && !customer.isOrder; i++) PlayerLoop.RunFrame(Frame);
		Say("Customer orders card " + customer.Food_ID + ": dishes " + string.Join(", ", customer.idFood));

		foreach (int dish in customer.idFood.Where(d => d != 0).ToArray())
		{
			customer.OrderSussuce(dish);
			PlayerLoop.Run(0.6f, Frame);
		}
		customer.OrderDone();
		PlayerLoop.Run(1, Frame);
		Say("Customer leaves with bonus " + counter.Coins.GetComponent<CoinsEffect>().bonus + " (customers gone: " + GameManage.num_customer + ")");

		manage.GameWin();
		PlayerLoop.Run(4, Frame);
		Say("Level won with " + Scene.Get(manage._gameWin.GetComponent<GameWin>(), "star") + " star(s), " + PlayerPrefs.GetInt("numberStar" + level) + " saved; coins " + GameConstan.GetCoin() + ", gems " + GameConstan.GetGem()
			+ ", Levels = " + PlayerPrefs.GetInt("Levels", 1));
	}

	static void Say(string line)
	{
		Console.WriteLine("== " + line);
	}
}
