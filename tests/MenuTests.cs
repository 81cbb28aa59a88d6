/*
 * Drives the menu scenes the way a player would, through the Play base class. Each test loads a
 * scene, which also runs a number of frames. It then presses buttons found by their drawn text or
 * picture, or by their place in the drawing order, and sends keys or swipes. Afterwards it checks
 * the stored preferences, Engine.scene and the labels GUI recorded in the last frame. The Play
 * constructor calls Scenes.Start before every test.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void MainMenuFirstRunSetsDefaultsAndLeadsToEveryScreen()
	{
		// The test writes no preferences before loading, so the values asserted below are ones the
		// main screen is expected to set on its own.
		Load("MainScreen");
		Assert.Equal(5, PlayerPrefs.GetInt("pizza"));
		Assert.Equal(400, PlayerPrefs.GetInt("e1"));
		Assert.Equal(320, PlayerPrefs.GetInt("e5"));
		Assert.NotEqual("", PlayerPrefs.GetString("word"));
		Assert.Contains("Score", Labels());
		Assert.Contains("Daily Task", Labels());
		Assert.Contains("Options", Labels());
		Assert.Contains("Tap To Play", Host.Texts());
		// Picture buttons are matched by the name in angle brackets. The 20 frames give the
		// LoadLevel request time to change Engine.scene.
		Click("<mmode>", 20);
		Assert.Equal("MissionScene", Engine.scene);
		// Each menu target is checked from a freshly loaded main screen, because the click above
		// has left it.
		Load("MainScreen");
		Click("<chars>", 20);
		Assert.Equal("SelectScreen", Engine.scene);
		Load("MainScreen");
		// The store button is chosen by its place: eighth in the last frame's drawing order.
		Click(8, 20);
		Assert.Equal("StoreScene", Engine.scene);
		Load("MainScreen");
		// A tap, not a button, starts the run. After 120 frames the scene must be GameScreen, with
		// "missid" at -1.
		Engine.Tap();
		Frames(120);
		Assert.Equal("GameScreen", Engine.scene);
		Assert.Equal(-1, PlayerPrefs.GetInt("missid"));
		NoErrors();
	}

	[Fact]
	public void EscapeOnTheMainMenuEndsTheProgram()
	{
		Load("MainScreen");
		Key(KeyCode.Escape);
		Assert.True(Engine.quit);
	}

	[Fact]
	public void OptionsSwitchMusicAndFxAndSpeakTheChosenLanguage()
	{
		Load("MainScreen");
		// Click takes the first button still showing "<on>". The first click is expected to switch
		// Music and the second Fx, and with Fx at 1 the button sound's volume must be 0.
		Click("Options", 30);
		Click("<on>");
		Assert.Equal(1, PlayerPrefs.GetInt("Music"));
		Click("<on>");
		Assert.Equal(1, PlayerPrefs.GetInt("Fx"));
		Assert.Equal(0f, ((Userface)Camera("Userface")).btnso.volume);
		Click("<off>");
		Assert.Equal(0, PlayerPrefs.GetInt("Music"));
		// After the two language clicks and button 11, "lan" must be 2. The main screen texts
		// checked below are then expected in German.
		Click("English");
		Click("German");
		Click(11, 30);
		Assert.Equal(2, PlayerPrefs.GetInt("lan"));
		// Escape with 40 frames must remove the Options component from the main camera and redraw
		// the main screen.
		Key(KeyCode.Escape, 40);
		Assert.Null(Camera("Options"));
		Assert.Contains("Tippen, Um Zu Spielen", Host.Texts());
		Assert.Contains("Partitur", Labels());
	}

	[Fact]
	public void DailyTaskShowsTheWordAndGoesBack()
	{
		Load("MainScreen");
		// The word screen must draw one "green" picture and one "gray" for each remaining letter
		// of the stored word; for example, a five-letter word gives 4 gray.
		PlayerPrefs.SetInt("useword", 1);
		Click("Daily Task", 30);
		Assert.Contains("Time", Labels());
		Assert.Single(GUI.drawn.FindAll(d => d.text == "green"));
		Assert.Equal(PlayerPrefs.GetString("word").Length - 1, GUI.drawn.FindAll(d => d.text == "gray").Count);
		Click("Back", 40);
		Assert.Null(Camera("WordSet"));
		Assert.Contains("Daily Task", Labels());
	}

	[Fact]
	public void CharacterIsBoughtWithEnoughGoldOnly()
	{
		// 20000 gold covers the 15000 price, but the 5000 left cannot cover 60000. The second
		// purchase must therefore leave "scs2", "scoud" and gold as they were.
		PlayerPrefs.SetInt("gold", 20000);
		Load("SelectScreen");
		// Button 5 is expected to move the carousel to character 1.
		Click(5);
		Assert.Equal(1, GuiController.cid);
		Click("15000");
		Assert.Equal(1, PlayerPrefs.GetInt("scoud"));
		Assert.Equal(1, PlayerPrefs.GetInt("scs1"));
		Assert.Equal(5000, PlayerPrefs.GetInt("gold"));
		Click(6);
		Click("60000");
		Assert.Equal(1, PlayerPrefs.GetInt("scoud"));
		Assert.Equal(0, PlayerPrefs.GetInt("scs2"));
		Assert.Equal(5000, PlayerPrefs.GetInt("gold"));
		Click(4);
		Click("Select");
		Assert.Equal(0, PlayerPrefs.GetInt("scoud"));
		Click("Home", 20);
		Assert.Equal("MainScreen", Engine.scene);
	}

	[Fact]
	public void CarouselFollowsArrowKeysAndSwipes()
	{
		Load("SelectScreen");
		// The right arrow and a leftward swipe of 60 each move the carousel one step forward; the
		// left arrow moves it one step back.
		Key(KeyCode.RightArrow, 30);
		Assert.Equal(1, GuiController.cid);
		Engine.Swipe(-60, 0);
		Frames(30);
		Assert.Equal(2, GuiController.cid);
		Key(KeyCode.LeftArrow, 30);
		Assert.Equal(1, GuiController.cid);
	}

	[Fact]
	public void StreetCarsDriveByAndAreReplaced()
	{
		// The first FreeCar under Street is remembered. After 700 frames it must be destroyed
		// while another live FreeCar is still under Street.
		Load("SelectScreen", 2);
		Transform street = Host.All().First(g => g.name == "Street").transform;
		GameObject car = street.children.First(c => c.GetComponent("FreeCar") != null).gameObject;
		Frames(700);
		Assert.True(car.destroyed);
		Assert.Contains(street.children, c => c.GetComponent("FreeCar") != null && !c.gameObject.destroyed);
		NoErrors();
	}

	[Fact]
	public void ThemeStartsOnceSurvivesScenesAndFollowsTheMusicOption()
	{
		// ThemeMusic.theping is a static, so it is zeroed before the first load. The kept MusicOps
		// object must then play the theme at 0.25 as the only sound, and a second main screen load
		// must not add another.
		ThemeMusic.theping = 0;
		PlayerPrefs.SetInt("Fx", 1);
		Load("MainScreen");
		AudioSource theme = Host.All().Single(g => g.GetComponent("MusicOps") != null && g.keep).audio;
		Assert.Equal(new[] { "theme(Clone) 0.25" }, Host.Sounds());
		// With Fx at 1, the button sound plays at volume 0 and must be gone from Host.Sounds 40
		// frames later.
		Click("Options", 1);
		Assert.Contains("btnso 0", Host.Sounds());
		Frames(40);
		Assert.DoesNotContain("btnso 0", Host.Sounds());
		Load("SelectScreen");
		Load("MainScreen");
		Assert.Single(Host.All(), g => g.GetComponent("MusicOps") != null && g.keep);
		Assert.False(theme.destroyed);
		// Music at 1 stops the theme and Music at 0 starts it again; one frame is enough for each
		// change.
		PlayerPrefs.SetInt("Music", 1);
		Frames(1);
		Assert.False(theme.isPlaying);
		PlayerPrefs.SetInt("Music", 0);
		Frames(1);
		Assert.True(theme.isPlaying);
		// With "tuto" at 1 the run skips the tutorial. Forty gold hits, each followed by a frame,
		// must play coso with the clip co1.
		PlayerPrefs.SetInt("tuto", 1);
		Load("GameScreen", 10);
		for (int i = 0; i < 40; i++) { Host.Hit("gold"); Engine.Frame(); }
		Assert.Contains("coso(Clone) 0", Host.Sounds());
		Assert.Equal("co1", Host.All().First(g => g.name == "coso(Clone)").audio.clip.name);
	}
}
