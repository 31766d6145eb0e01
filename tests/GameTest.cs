using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is static, like Unity's: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the example afresh for each test, as a new run of the game, and reads what it logs.</summary>
public abstract class GameTest
{
	protected readonly StringWriter log = new StringWriter();

	protected GameTest()
	{
		// Statics that no scene's Start clears; a new process would have them at their defaults.
		GamePause.GamePaused = false;
		GamePause.hSliderValue = 0;
		Console.SetOut(log);
		Program.Start();
		Do("wait 0.02");
	}

	protected static string Do(params string[] commands)
	{
		string status = null;
		foreach (string command in commands) status = Program.Do(command);
		return status;
	}

	protected static GameObject Find(string name)
	{
		return GameObject.Find(name);
	}

	/// <summary>Saves progress, then opens the main menu again so that it reads it.</summary>
	protected static void Menu(params string[] keysAndValues)
	{
		for (int n = 0; n < keysAndValues.Length; n += 2) PlayerPrefs.SetInt(keysAndValues[n], int.Parse(keysAndValues[n + 1]));
		Host.Load(0);
		Do("wait 0.02");
	}

	protected static void Level(int n)
	{
		Do("click but" + n, "wait 0.02");
		Assert.Equal(n, Application.loadedLevel);
	}
}
