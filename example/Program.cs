// The start: does Unity's part for the game. It composes the scenes (Scenes.cs), opens the first one and runs
// the player's actions typed one per line (Commands.cs), printing what happens. PlayerPrefs persist in
// example/prefs.txt.
using System;
using System.IO;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		EngineHost.PrefsFile = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "..", "..", "..", "prefs.txt"));
		Scenes.Register();
		Console.Write(Commands.Run("load Cover"));
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			Console.Write(Commands.Run(line));
		}
	}
}
