// The host: plays Unity's part for the game's scripts. Builds the scene named on the command line (default
// MainScreen), then reads one command a line from standard input and prints what the game shows and logs.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

internal static class Program
{
	/// <summary>
	/// Defaults to playerprefs.txt unless --prefs names another file; the same file is loaded
	/// before the scene starts and written back when the loop ends.
	/// </summary>
	private static string prefsFile = "playerprefs.txt";

	/// <summary>
	/// "--prefs" and "--seed" each consume the next argument, and any other argument becomes the
	/// scene name, so the last bare word wins: "--seed 7 Level2" seeds the random generator with 7
	/// and loads Level2.
	/// </summary>
	private static int Main(string[] args)
	{
		string scene = "MainScreen";
		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] == "--prefs") prefsFile = args[++i];
			else if (args[i] == "--seed") UnityEngine.Random.rng = new System.Random(int.Parse(args[++i]));
			else scene = args[i];
		}
		Scenes.Start();
		PlayerPrefs.Load(prefsFile);
		// The output hook is set before LoadScene so anything the engine emits while the scene
		// loads already reaches the console.
		Engine.output = Console.WriteLine;
		Engine.LoadScene(scene);
		Console.WriteLine("scene " + scene);
		string line;
		// Stops on the quit flag or at end of input; only the first two words of a line are used,
		// and a failing command prints its message and the loop goes on.
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0) continue;
			try { Run(w[0], w.Length > 1 ? w[1] : null); }
			catch (Exception e) { Console.WriteLine("error: " + e.Message); }
		}
		// Reached both after "quit" and at end of input, so prefs are saved either way.
		PlayerPrefs.Save(prefsFile);
		return 0;
	}

	private static void Run(string command, string arg)
	{
		switch (command)
		{
			// With no count one frame runs; the loop also stops early once the game quits.
			case "frames": for (int n = arg == null ? 1 : int.Parse(arg); n > 0 && !Engine.quit; n--) Engine.Frame(); break;
			case "screen": Screen(); break;
			// Buttons are listed from 1 by Screen, so one is subtracted here.
			case "click": Engine.Click(int.Parse(arg) - 1); break;
			case "key": Input.down.Add(Enum.Parse<KeyCode>(arg)); Engine.Frame(); break;
			case "tap": Engine.Tap(); Engine.Frame(); Engine.Frame(); break;
			case "swipe": Swipe(arg); break;
			case "hit": Host.Hit(arg); Engine.Frame(); break;
			case "touch": Host.Touch(arg); Engine.Frame(); break;
			case "pass": Host.Pass(); Engine.Frame(); break;
			case "prefs": foreach (KeyValuePair<string, object> kv in PlayerPrefs.values) Console.WriteLine(kv.Key + " = " + kv.Value); break;
			case "quit": Engine.quit = true; break;
			default: Console.WriteLine("commands: frames N, screen, click N, key NAME, tap, swipe left|right|up|down, hit TAG, touch NAME, pass, prefs, quit"); break;
		}
	}

	private static void Swipe(string dir)
	{
		switch (dir)
		{
			case "left": Engine.Swipe(-60, 0); break;
			case "right": Engine.Swipe(60, 0); break;
			case "up": Engine.Swipe(0, 60); break;
			case "down": Engine.Swipe(0, -60); break;
			default: throw new ArgumentException("swipe left|right|up|down");
		}
		// Three frames follow a swipe so the game has time to react to it.
		for (int i = 0; i < 3; i++) Engine.Frame();
	}

	private static void Screen()
	{
		Console.WriteLine("scene " + Engine.scene);
		// Non-button, non-texture labels with visible text, one line per distinct text, keeping
		// the first drawn.
		foreach (GUI.Drawn d in GUI.drawn.Where(d => d.kind != "button" && !string.IsNullOrWhiteSpace(d.text) && d.kind != "texture").GroupBy(d => d.text).Select(g => g.First()))
			Console.WriteLine("  " + d.text);
		foreach (string text in Host.Texts()) Console.WriteLine("  text: " + text);
		Console.WriteLine("  pictures: " + string.Join(" ", GUI.drawn.Where(d => d.kind == "texture" && d.text != null).Select(d => d.text).Distinct()));
		int n = 0;
		// Numbering starts at 1, in the order the buttons were drawn.
		foreach (GUI.Drawn b in GUI.drawn.Where(d => d.kind == "button"))
			Console.WriteLine("  [" + ++n + "] " + string.Join(" | ", Host.Inside(b)));
		Console.WriteLine("  sounds: " + string.Join(" ", Host.Sounds()));
	}
}
