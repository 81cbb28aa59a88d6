/*
 * Plays GameScreen runs. Each test starts with Run, which writes the preferences the run needs and
 * loads the scene. It then drives the run with swipes, taps, keys and Host.Hit, Host.Touch or
 * Host.Pass events, mostly stepping a frame after each. Checks read the driver's animator states,
 * positions under the main camera's parent, the screens attached to the main camera as components,
 * the labels and pictures GUI recorded in the last frame, and the stored preferences.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The run (GameScreen): driving, pickups, pause, crash and continue, missions, the daily word, the tutorial.
public class RunTests : Play
{
	// A run after the first start's defaults (bars shortened to 30 frames), past the tutorial unless told.
	private static void Run(int missid = -1, int tuto = 1)
	{
		// "e1" to "e5" hold the bar lengths. "missid" -1 keeps the run outside any mission, and
		// "mm" starts at 1; the mission success test expects it to rise to 2.
		PlayerPrefs.SetInt("pizza", 5);
		PlayerPrefs.SetInt("freedom", 1);
		PlayerPrefs.SetInt("mm", 1);
		for (int i = 1; i <= 5; i++) PlayerPrefs.SetInt("e" + i, 30);
		PlayerPrefs.SetInt("tuto", tuto);
		PlayerPrefs.SetInt("missid", missid);
		Load("GameScreen", 10);
	}

	private static void Hit(string tag, int times = 1)
	{
		// Each hit gets its own frame so the game reacts before the next one; times hits cost
		// times frames.
		for (int i = 0; i < times; i++) { Host.Hit(tag); Engine.Frame(); }
	}

	/// <summary>
	/// The player is the main camera's parent, and the driver is its child found by name.
	/// </summary>
	private static Transform Player { get { return UnityEngine.Camera.main.transform.parent; } }
	private static Transform Driver { get { return Player.Find("driver"); } }
	private static Transform Track { get { return Host.All().First(g => g.name == "Track").transform; } }

	/// <summary>
	/// Screens are components on the main camera, so a screen shows exactly while its component is
	/// attached.
	/// </summary>
	private static bool Shows(string screen) { return Camera(screen) != null; }

	/// <summary>
	/// One obstacle hit, then 40 frames for whatever follows the crash to appear.
	/// </summary>
	private static void Crash()
	{
		Hit("obstacle");
		Frames(40);
	}

	[Fact]
	public void DrivingSwipesScoresAndSpeedsUpAsBlocksPass()
	{
		Run();
		// A leftward swipe of 60 must put the driver in "left" and the camera at local z 13,
		// checked to one decimal place.
		Engine.Swipe(-60, 0);
		Frames(20);
		Assert.Equal("left", Driver.GetComponent<Animator>().state);
		Assert.Equal(13f, UnityEngine.Camera.main.transform.localPosition.z, 1);
		Engine.Swipe(0, 60);
		Frames(3);
		Assert.Equal("jump", Driver.Find("chr").GetComponent<Animator>().state);
		Assert.Equal(12f, Driver.Find("cern").localPosition.y);
		// A second upward swipe 60 frames after the first must again leave cern at y 12.
		Frames(60);
		Engine.Swipe(0, 60);
		Frames(3);
		Assert.Equal(12f, Driver.Find("cern").localPosition.y);
		float y = UnityEngine.Camera.main.transform.localPosition.y;
		// A ramp must put the driver in "high" and lift the camera by 13 within 20 frames.
		Hit("rampa");
		Frames(20);
		Assert.Equal("high", Driver.GetComponent<Animator>().state);
		Assert.Equal(y + 13, UnityEngine.Camera.main.transform.localPosition.y, 1);
		// Labels()[0] is read as the score; it must rise by 8 over 10 frames, while the player
		// moves 8 along x in one frame.
		int score = int.Parse(Labels()[0]);
		Frames(10);
		Assert.Equal(score + 8, int.Parse(Labels()[0]));
		float x = Player.localPosition.x;
		Frames(1);
		Assert.Equal(8f, Player.localPosition.x - x);
		// After five passed blocks the player moves 9 a frame instead of 8. The track must have
		// dropped broo0 and carry SetBonus on broo6 but not on broo5.
		for (int i = 0; i < 5; i++) { Host.Pass(); Frames(1); }
		x = Player.localPosition.x;
		Frames(1);
		Assert.Equal(9f, Player.localPosition.x - x);
		Assert.Null(Track.Find("broo0"));
		Assert.NotNull(Track.Find("broo6").GetComponent("SetBonus"));
		Assert.Null(Track.Find("broo5").GetComponent("SetBonus"));
		// This obstacle hit must not open ContinueScreen. After 300 frames the camera is back at
		// its height from before the ramp, and a later hit while in "mright" does open it.
		Hit("obstacle");
		Assert.False(Shows("ContinueScreen"));
		Frames(300);
		Assert.Equal(y, UnityEngine.Camera.main.transform.localPosition.y, 1);
		Engine.Swipe(60, 0);
		Frames(3);
		Assert.Equal("mright", Driver.GetComponent<Animator>().state);
		Hit("obstacle");
		Frames(2);
		Assert.True(Shows("ContinueScreen"));
		NoErrors();
	}

	[Fact]
	public void PickupsCountCoinsDoubleAndShowEnergyBarsThatEndTheirEffect()
	{
		Run();
		// Three gold hits count 3. After gx2, one more gold counts 2, so 3 + 2 = 5.
		Hit("gold", 3);
		Assert.Equal(3, CharContoller.collect);
		Assert.Contains("3", Labels());
		Hit("gx2");
		Hit("gold");
		Assert.Equal(5, CharContoller.collect);
		// A pizza pickup adds one to the stored count: 5 becomes 6.
		Hit("pizza");
		Assert.Equal(6, PlayerPrefs.GetInt("pizza"));
		Hit("x2");
		Assert.Contains("2x", Labels());
		Hit("x2");
		Assert.Contains("2x", Labels());
		// With shi taken, the obstacle hit must not open ContinueScreen. Bare2, Bare4 and Bare5
		// show, and 40 frames later, past the 30-frame bars, they are gone and the label is back
		// to "1x".
		Hit("shi");
		Hit("obstacle");
		Assert.False(Shows("ContinueScreen"));
		Assert.True(Shows("Bare2") && Shows("Bare4") && Shows("Bare5"));
		Frames(40);
		Assert.False(Shows("Bare2") || Shows("Bare4") || Shows("Bare5"));
		Assert.Contains("1x", Labels());
		// With gx2 ended, gold counts 1 again: 5 + 1 = 6.
		Hit("gold");
		Assert.Equal(6, CharContoller.collect);
		Hit("obstacle");
		Frames(2);
		Assert.True(Shows("ContinueScreen"));
		NoErrors();
	}

	[Fact]
	public void MagnetPullsCoinsWhileItsBarRunsAndARunningBarIsRefilled()
	{
		Run();
		// "e4" is lengthened to 45, and 90 frames pass before the pickups. Bar reads a bar icon's
		// drawn y, so the running bars are told apart by height: e5 highest, e1 in the middle, e4
		// lowest.
		PlayerPrefs.SetInt("e4", 45);
		Frames(90);
		Hit("x2");
		Hit("mag");
		Hit("gx2");
		Assert.Equal(1, CameraController.isMagnet);
		// A coin put 100 behind mac must move forward in x within 2 frames while isMagnet is 1.
		// The same set-up after the magnet ends must leave the coin where it is.
		Transform coin = CoinBehind();
		float x = coin.position.x;
		Frames(2);
		Assert.True(coin.position.x > x);
		float bottom = Bar("e4"), middle = Bar("e1");
		Assert.True(Bar("e5") < middle && middle < bottom);
		// The second mag hit must keep the magnet on and leave each bar in place after Bare5 ends.
		// Only when Bare4 ends does e1 move down to the bottom slot, and the magnet stops with
		// Bare1.
		Frames(20);
		Hit("mag");
		Frames(20);
		Assert.False(Shows("Bare5"));
		Assert.Equal(1, CameraController.isMagnet);
		Assert.Equal(middle, Bar("e1"));
		Assert.Equal(bottom, Bar("e4"));
		Frames(8);
		Assert.False(Shows("Bare4"));
		Assert.Equal(bottom, Bar("e1"));
		Frames(20);
		Assert.False(Shows("Bare1"));
		Assert.Equal(0, CameraController.isMagnet);
		coin = CoinBehind();
		x = coin.position.x;
		Frames(2);
		Assert.Equal(x, coin.position.x);
		Assert.DoesNotContain(Engine.log, l => l.Contains("no receiver"));
	}

	// A coin of the track put just behind the driver's coin collider, inside the magnet's reach.
	private static Transform CoinBehind()
	{
		// An existing active coin with GoldStates is moved; no new coin is made.
		Transform coin = Host.All().First(g => g.GetComponent("GoldStates") != null && g.activeInHierarchy && !g.destroyed).transform;
		Vector3 mac = Driver.Find("mac").position;
		coin.position = new Vector3(mac.x - 100, mac.y, mac.z);
		return coin;
	}

	private static float Bar(string icon) { return GUI.drawn.Last(d => d.text == icon).rect.y; }

	[Fact]
	public void PauseShowsTheLevelGoalsAndResumesAfterTheCountdown()
	{
		Run();
		// Pizza, x2 and shi are taken before pausing, so the goals on the pause screen and the
		// bars after resuming can be checked.
		Hit("pizza");
		Hit("x2");
		Hit("shi");
		Click("<pause>", 30);
		Assert.True(Shows("PauseScreen"));
		Assert.Contains("Score 7000 points for one run.", Labels());
		Assert.Contains("Reward x 2", Labels());
		Assert.Single(GUI.drawn.FindAll(d => d.text == "check2"));
		// runtype is -9 while paused and -4 after resuming. It becomes 0 after the obstacle hit
		// that opens no ContinueScreen.
		Assert.Equal(-9, CharContoller.runtype);
		float x = Player.localPosition.x;
		// The player must not move during 10 paused frames.
		Frames(10);
		Assert.Equal(x, Player.localPosition.x);
		// Button 1 resumes the run. After the 180 frames of the countdown, the time scale must be
		// back to 1.
		Click(1, 30);
		Frames(150);
		Assert.False(Shows("PauseScreen"));
		Assert.Equal(-4, CharContoller.runtype);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Shows("Bare2") && Shows("Bare5"));
		Assert.Contains("2x", Labels());
		Hit("obstacle");
		Assert.False(Shows("ContinueScreen"));
		Frames(40);
		Assert.Contains("1x", Labels());
		Assert.Equal(0, CharContoller.runtype);
		x = Player.localPosition.x;
		Frames(1);
		Assert.Equal(8f, Player.localPosition.x - x);
		// Escape pauses again, and button 2 of the pause screen leads to MainScreen.
		Key(KeyCode.Escape, 30);
		Click(2, 5);
		Assert.Equal("MainScreen", Engine.scene);
	}

	[Fact]
	public void EscapePausesOnceAndAMissionPauseShowsItsProgress()
	{
		Run();
		// Two Escapes in a row must attach only one PauseScreen to the camera.
		Key(KeyCode.Escape);
		Key(KeyCode.Escape);
		Assert.Single(UnityEngine.Camera.main.gameObject.comps.OfType<PauseScreen>());
		// In mission 4, Escape after three upper touches must open MissionPause showing "3 / 10"
		// instead of PauseScreen, and "mm" stays 1.
		Run(4);
		Host.Hit("time", "cern");
		Frames(170);
		for (int i = 0; i < 3; i++) { Host.Touch("upper"); Frames(1); }
		Key(KeyCode.Escape, 30);
		Assert.True(Shows("MissionPause"));
		Assert.Contains("3 / 10", Labels());
		Assert.False(Shows("PauseScreen"));
		Assert.False(Shows("MissionSuccess"));
		Assert.Equal(1, PlayerPrefs.GetInt("mm"));
	}

	[Fact]
	public void CrashThenContinuePaidInPizzaGoesOnWithoutTheBlock()
	{
		Run();
		// One pizza pays exactly one continue. The first ContinueScreen button shows 1 and the
		// second crash's shows 2, so with "pizza" at 0 the second click leaves the screen up.
		PlayerPrefs.SetInt("pizza", 1);
		// One block is passed and a left swipe made before crashing. After continuing, the camera
		// must be back at z 0, broo1 gone and broo3 still there.
		Host.Pass();
		Engine.Swipe(-60, 0);
		Frames(20);
		Crash();
		Assert.True(Shows("ContinueScreen"));
		Assert.False(Driver.gameObject.activeSelf);
		Assert.Contains("1", Host.Inside(GUI.drawn.Find(d => d.kind == "button")));
		Click(1);
		Assert.False(Shows("ContinueScreen"));
		Assert.Equal(0, PlayerPrefs.GetInt("pizza"));
		Assert.True(Driver.gameObject.activeSelf);
		Assert.Equal(0, CharContoller.runtype);
		Frames(10);
		Assert.Equal(0f, UnityEngine.Camera.main.transform.localPosition.z);
		Assert.Null(Track.Find("broo1"));
		Assert.NotNull(Track.Find("broo3"));
		Crash();
		Assert.Contains("2", Host.Inside(GUI.drawn.Find(d => d.kind == "button")));
		Click(1);
		Assert.True(Shows("ContinueScreen"));
		Assert.Equal(0, PlayerPrefs.GetInt("pizza"));
		NoErrors();
	}

	[Fact]
	public void FreeVideoContinuesOnceThenTheClockEndsTheRunAndSavesIt()
	{
		// Gold 100 and record 5 are seeded so the end of the run can be measured. Two gold hits
		// end at 102, and the new record must be above 5 and shown.
		PlayerPrefs.SetInt("gold", 100);
		PlayerPrefs.SetInt("record", 5);
		Run();
		Hit("gold", 2);
		Crash();
		// Button 2 continues once for free and sets "countinue" to 1. On the second crash it
		// leaves ContinueScreen up until, 600 frames later, EndScreen replaces it.
		Click(2, 70);
		Assert.False(Shows("ContinueScreen"));
		Assert.Equal(1, PlayerPrefs.GetInt("countinue"));
		Assert.True(Driver.gameObject.activeSelf);
		Crash();
		Click(2, 5);
		Assert.True(Shows("ContinueScreen"));
		Frames(600);
		Assert.False(Shows("ContinueScreen"));
		Assert.True(Shows("EndScreen"));
		Assert.Equal(102, PlayerPrefs.GetInt("gold"));
		int score = PlayerPrefs.GetInt("record");
		Assert.True(score > 5);
		Assert.Contains(score.ToString(), Labels());
		// "freedom" stays 1 here, unlike the run below that meets all three goals.
		Assert.Equal(1, PlayerPrefs.GetInt("freedom"));
		Click("Play", 3);
		Assert.Equal("GameScreen", Engine.scene);
		Assert.Equal(1f, Time.timeScale);
		NoErrors();
	}

	[Fact]
	public void FreeRunMeetingAllThreeGoalsRaisesFreedom()
	{
		Run();
		// "e5" at 100000 keeps one bar running the whole run. x2, 350 gold, one pizza and 4400
		// frames must give a score label of at least 7000, raise "freedom" to 2 and save the 350
		// gold.
		PlayerPrefs.SetInt("e5", 100000);
		Hit("x2");
		Hit("gold", 350);
		Hit("pizza");
		Frames(4400);
		Assert.True(int.Parse(Labels()[0]) >= 7000);
		Crash();
		Frames(600);
		Assert.True(Shows("EndScreen"));
		Assert.Equal(2, PlayerPrefs.GetInt("freedom"));
		Assert.Equal(350, PlayerPrefs.GetInt("gold"));
	}

	[Fact]
	public void MissionGoalReachedShowsSuccessAndOpensTheNextMission()
	{
		// Mission 1 counts gold toward 190. At 189 the label reads "189 / 190", and the 190th hit
		// puts the driver in "missuc".
		Run(1);
		Assert.Contains("0 / 190", Labels());
		Hit("gold", 189);
		Assert.Contains("189 / 190", Labels());
		Hit("gold");
		Assert.Contains("AdMob: interstitial (not shown here)", Engine.log);
		Assert.Equal("missuc", Driver.GetComponent<Animator>().state);
		Frames(200);
		Assert.True(Shows("MissionSuccess"));
		Assert.Equal(2, PlayerPrefs.GetInt("mm"));
		Assert.Equal(190, PlayerPrefs.GetInt("gold"));
		// Button 1 of MissionSuccess leads to MissionScene with "missid" 2.
		Click(1, 3);
		Assert.Equal("MissionScene", Engine.scene);
		Assert.Equal(2, PlayerPrefs.GetInt("missid"));
		NoErrors();
	}

	[Fact]
	public void MissionSevenPaysItsRewardBeforeTheSuccessScreen()
	{
		// Mission 7 runs with "mm" raised to 7. Five mag hits must pay 5 pizzas (5 becomes 10) on
		// RewardScreen before MissionSuccess shows, and "mm" becomes 8.
		Run(7);
		PlayerPrefs.SetInt("mm", 7);
		Hit("mag", 5);
		Frames(200);
		Assert.True(Shows("RewardScreen"));
		Assert.False(Shows("MissionSuccess"));
		Assert.Equal(10, PlayerPrefs.GetInt("pizza"));
		Frames(250);
		Assert.False(Shows("RewardScreen"));
		Assert.True(Shows("MissionSuccess"));
		Assert.Equal(8, PlayerPrefs.GetInt("mm"));
		Assert.Equal(10, PlayerPrefs.GetInt("pizza"));
	}

	[Fact]
	public void JumpMissionCountsUpperMarkersAndACrashFailsIt()
	{
		// Three upper touches count "3 / 10". A crash then fails the mission with no continue
		// offer, keeping the 4 gold and leaving "mm" at 1.
		Run(4);
		for (int i = 0; i < 3; i++) { Host.Touch("upper"); Frames(1); }
		Assert.Contains("3 / 10", Labels());
		Hit("gold", 4);
		Crash();
		Assert.True(Shows("MissionFailed"));
		Assert.False(Shows("ContinueScreen"));
		Assert.Equal(4, PlayerPrefs.GetInt("gold"));
		Assert.Equal(1, PlayerPrefs.GetInt("mm"));
		Click(1, 3);
		Assert.Equal("GameScreen", Engine.scene);
	}


	[Fact]
	public void WordGiftsShowTheNextLetterAndTheLastLetterPaysAPizza()
	{
		// With word "run", the gift on broo6 must have a texture offset x of 0.83. Each word hit
		// drops the first letter ("run" becomes "un"), and the last letter empties the word and
		// pays one pizza, 5 becomes 6.
		PlayerPrefs.SetInt("wordid", 4);
		PlayerPrefs.SetString("word", "run");
		PlayerPrefs.SetInt("useword", 0);
		Run();
		// As in the driving test, five passes come before broo6 is looked at.
		for (int i = 0; i < 5; i++) { Host.Pass(); Frames(1); }
		Frames(2);
		Transform gift = Track.Find("broo6").children.First(c => c.tag == "word");
		Assert.Equal(0.83f, gift.renderer.material.mainTextureOffset.x);
		Hit("word");
		Assert.Equal(1, PlayerPrefs.GetInt("useword"));
		Assert.Equal("un", PlayerPrefs.GetString("word"));
		Assert.True(Shows("ShowWord"));
		Frames(30);
		Assert.Single(GUI.drawn.FindAll(d => d.text == "green"));
		Frames(200);
		Assert.False(Shows("ShowWord"));
		// Two more hits go from "un" to "n" to "".
		Hit("word", 2);
		Assert.Equal("", PlayerPrefs.GetString("word"));
		Frames(200);
		Assert.False(Shows("ShowWord"));
		Assert.True(Shows("WordGift"));
		Frames(200);
		Assert.False(Shows("WordGift"));
		Assert.Equal(6, PlayerPrefs.GetInt("pizza"));
		NoErrors();
	}

	[Fact]
	public void TutorialBlocksShowTheSwipeHintsAndTheTouchHintEndsTheTutorial()
	{
		// With "tuto" at 0, broo0 and broo1 carry Tutorial and Touchhh. Touching rig shows the
		// "right" hint until a right swipe, touching lef shows "left", and "tuto" stays 0
		// throughout.
		Run(-1, 0);
		Assert.NotNull(Track.Find("broo0").GetComponent("Tutorial"));
		Assert.NotNull(Track.Find("broo1").GetComponent("Touchhh"));
		Host.Touch("rig");
		Frames(2);
		Assert.Contains(GUI.drawn, d => d.text == "right");
		Engine.Swipe(60, 0);
		Frames(3);
		Assert.DoesNotContain(GUI.drawn, d => d.text == "right");
		Host.Touch("lef");
		Frames(2);
		Assert.Contains(GUI.drawn, d => d.text == "left");
		Assert.Equal(0, PlayerPrefs.GetInt("tuto"));
		// Continuing after the crash must drop broo0 but keep broo1 and broo2.
		Crash();
		Click(1);
		Assert.Null(Track.Find("broo0"));
		Assert.NotNull(Track.Find("broo1"));
		Assert.NotNull(Track.Find("broo2"));
		NoErrors();
		// The touch hint must appear within 100 frames; only the tap after it sets "tuto" to 1.
		Host.Touch("rig");
		Frames(100);
		Assert.Contains(GUI.drawn, d => d.text == "touch" || d.text == "move");
		Assert.Equal(0, PlayerPrefs.GetInt("tuto"));
		Engine.Tap();
		Frames(2);
		Assert.Equal(1, PlayerPrefs.GetInt("tuto"));
	}
}
