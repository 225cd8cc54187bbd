/*
 * Runs the console host twice on level 40 and checks its printed report. PlayerLoop.Reset clears
 * the scene between the runs, but the preferences and database are kept, so the second run starts
 * at Levels = 41.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class ExampleTests : GameTest
{
	[Fact]
	public void TheHostPlaysALevelAndASecondRunSeesTheProgressSaved()
	{
		TextWriter console = Console.Out;
		var output = new StringWriter();
		Console.SetOut(output);
		try
		{
			Program.Main(new[] { "40" });
			PlayerLoop.Reset();
			Program.Main(new[] { "40" });
		}
		finally
		{
			// The console is restored in finally, so a failing run does not leave later tests
			// writing into this buffer.
			Console.SetOut(console);
		}
		string text = output.ToString();
		Assert.Contains("== Level 40: goal type 10, stars at 4 / 6 / 8, 9 customers, patience 25 s", text);
		Assert.Contains("== Saved progress: Levels = 1", text);
		Assert.Contains("== Customer orders card ", text);
		Assert.Contains("== Customer leaves with bonus 3", text);
		Assert.Contains("== Level won with 1 star(s), 1 saved; coins 0, gems 3, Levels = 41", text);
		Assert.Contains("== Saved progress: Levels = 41", text);
		NoExceptions();
	}
}
