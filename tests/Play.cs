using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game as a player would: the host's scene builders, the engine stand-in's frame loop, input.
public abstract class Play
{
	protected Play()
	{
		// xUnit makes a new instance for every test, so each test starts after this.
		Scenes.Start();
	}

	protected static void Load(string scene, int frames = 30)
	{
		Engine.LoadScene(scene);
		Frames(frames);
	}

	protected static void Frames(int n)
	{
		for (int i = 0; i < n; i++) Engine.Frame();
	}

	// Clicks the first button showing that text or picture (<name>), then runs a few frames.
	protected static void Click(string shown, int frames = 5)
	{
		GUI.Drawn[] buttons = GUI.drawn.Where(d => d.kind == "button").ToArray();
		// The index counts buttons only, in the order the last frame drew them, which is what
		// Engine.Click takes.
		int i = System.Array.FindIndex(buttons, b => Host.Inside(b).Contains(shown));
		Assert.True(i >= 0, "no button shows " + shown + " in " + Engine.scene);
		Engine.Click(i);
		Frames(frames);
	}

	// Clicks button n (from 1) in the order of the last frame's drawing, as the host's "click N" does.
	protected static void Click(int n, int frames = 5)
	{
		// Engine.Click counts from 0.
		Engine.Click(n - 1);
		Frames(frames);
	}

	protected static void Key(KeyCode key, int frames = 1)
	{
		Input.down.Add(key);
		Frames(frames);
	}

	protected static string[] Labels()
	{
		return GUI.drawn.Where(d => d.kind == "label").Select(d => d.text).ToArray();
	}

	protected static Component Camera(string component)
	{
		return UnityEngine.Camera.main.gameObject.GetComponent(component);
	}

	protected static void NoErrors()
	{
		Assert.DoesNotContain(Engine.log, l => l.Contains("Exception"));
	}
}
