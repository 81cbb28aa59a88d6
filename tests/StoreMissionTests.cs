/*
 * Drives the store and mission-map scenes through clicks and keys, then checks the PlayerPrefs
 * values, labels, cameras and scene names they leave. Each test seeds prefs, loads a scene and
 * asserts after every input, in order.
 */
using UnityEngine;
using Xunit;

public class StoreTests : Play
{
	[Fact]
	public void BoostLevelIsBoughtOnlyWithEnoughGoldAndBelowLevelFive()
	{
		// Gold 3000 pays for the first boost1 level (500) and then exactly the second (2500), so
		// the third click finds 0 gold; boost2 starts at 5, the cap, so its button buys nothing.
		PlayerPrefs.SetInt("gold", 3000);
		PlayerPrefs.SetInt("e2", 320);
		PlayerPrefs.SetInt("boost2", 5);
		PlayerPrefs.SetInt("e3", 320);
		Load("StoreScene", 40);
		Click(2);
		Assert.Equal(1, PlayerPrefs.GetInt("boost1"));
		// Each bought level raises e2 by 128: from 320 to 448, then to 576 after the second buy.
		Assert.Equal(448, PlayerPrefs.GetInt("e2"));
		Assert.Equal(2500, PlayerPrefs.GetInt("gold"));
		Click(3);
		Assert.Equal(5, PlayerPrefs.GetInt("boost2"));
		Assert.Equal(320, PlayerPrefs.GetInt("e3"));
		Assert.Equal(2500, PlayerPrefs.GetInt("gold"));
		Click(2);
		Assert.Equal(2, PlayerPrefs.GetInt("boost1"));
		Assert.Equal(0, PlayerPrefs.GetInt("gold"));
		// With no gold left this click changes nothing, so boost1 stays at 2 and e2 stays at 576.
		Click(2);
		Assert.Equal(2, PlayerPrefs.GetInt("boost1"));
		Assert.Equal(576, PlayerPrefs.GetInt("e2"));
	}

	[Fact]
	public void FreeCoinsPayOnceAndTabsSwitchScreens()
	{
		Load("StoreScene", 40);
		Click("Free Coins", 40);
		Assert.NotNull(Camera("FreeCoins"));
		Assert.Null(Camera("Boosts"));
		Click(4);
		Assert.Equal(2000, PlayerPrefs.GetInt("gold"));
		Assert.Contains("OpenURL https://social.example/pages/studio", Engine.log);
		// A second free-coins click pays nothing more, so gold stays at 2000.
		Click(4);
		Assert.Equal(2000, PlayerPrefs.GetInt("gold"));
		Click("Store", 40);
		Assert.NotNull(Camera("Store"));
		Assert.Null(Camera("FreeCoins"));
		Click("Boosts", 40);
		Assert.NotNull(Camera("Boosts"));
		Key(KeyCode.Escape);
		Assert.Equal("MainScreen", Engine.scene);
	}
}

public class MissionMapTests : Play
{
	[Fact]
	public void PickingTheOpenMissionShowsItsGoalAndPlayStartsIt()
	{
		PlayerPrefs.SetInt("mm", 40);
		Load("MissionScene", 40);
		Click(1, 20);
		Assert.Contains("Mission 40", Labels());
		Assert.Contains("Make  41000  Score", Labels());
		Assert.Equal(40, PlayerPrefs.GetInt("missid"));
		Click("Play", 30);
		Assert.Equal("GameScreen", Engine.scene);
	}

	[Fact]
	public void ArrowKeysScrollTheMapAndBackLeavesTheGoal()
	{
		Load("MissionScene", 40);
		Click(1, 20);
		Click(3, 20);
		Assert.Equal("MissionScene", Engine.scene);
		Assert.DoesNotContain("Play", Labels());
		// A larger rect.y means bg2 is drawn lower, so ten up presses must scroll the map down.
		float top = GUI.drawn.Find(d => d.text == "bg2").rect.y;
		for (int i = 0; i < 10; i++) Key(KeyCode.UpArrow);
		Assert.True(GUI.drawn.Find(d => d.text == "bg2").rect.y > top);
	}
}
