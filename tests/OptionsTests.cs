using System.Collections.Generic;
using UnityEngine;
using Xunit;

// What the Options screen asks of the object it is added to (the menu camera's Userface answers it in the game).
public class OptionsHolder : MonoBehaviour
{
	public static List<string> heard = new List<string>();
	private void PlaySos(int n) { heard.Add("PlaySos " + n); }
	private void SetFx(int n) { heard.Add("SetFx " + n); }
	private void BackOpps() { heard.Add("BackOpps"); }
}

public class OptionsTests
{
	[Fact]
	public void MusicSwitchesAndEscapeSlidesOutUntilBackOpps()
	{
		Engine.Reset();
		OptionsHolder.heard.Clear();
		Resources.folder = Game.ResourcesFolder;
		GameObject holder = Engine.Add(new GameObject("Main Camera"));
		holder.AddComponent("OptionsHolder");
		holder.AddComponent("Options");
		for (int i = 0; i < 30; i++) Engine.Frame();
		Engine.Click(0);
		Assert.Equal(1, PlayerPrefs.GetInt("Music"));
		Engine.Click(0);
		Assert.Equal(0, PlayerPrefs.GetInt("Music"));
		Input.down.Add(KeyCode.Escape);
		for (int i = 0; i < 30 && !OptionsHolder.heard.Contains("BackOpps"); i++) Engine.Frame();
		Assert.Contains("BackOpps", OptionsHolder.heard);
		Assert.Equal(new[] { "PlaySos 2", "PlaySos 1", "PlaySos 1", "PlaySos 3" }, OptionsHolder.heard.GetRange(0, 4));
	}
}
