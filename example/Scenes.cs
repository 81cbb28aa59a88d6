// The scene and prefab files Unity would load (shared/SCENES.md): the least layout each scene needs, built in
// plain C# - objects, names, tags, the game's own components and their inspector fields. No game logic.
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Builds each scene's objects in plain C# and registers the prefabs the scripts load from
/// Resources. Start resets the engine, points Resources at the folder found above the run
/// directory, installs Build as the engine's scene builder, and then registers the prefabs. Later,
/// Engine.LoadScene hands Build a scene name. Each scene method makes objects with Obj, Marker and
/// Sound, fills the components' inspector fields, and only then passes the roots to Engine.Add.
/// Engine.Add wakes them, so Awake already sees the wired fields.
/// </summary>
internal static class Scenes
{
	internal static string ResourcesFolder
	{
		get
		{
			string dir = System.AppContext.BaseDirectory;
			while (!Directory.Exists(Path.Combine(dir, "src", "Assets", "Resources"))) dir = Path.GetDirectoryName(dir);
			return Path.Combine(dir, "src", "Assets", "Resources");
		}
	}

	// The engine state a fresh start has: scripts, prefabs and art in place, nothing in the scene.
	internal static void Start()
	{
		// Reset clears Resources.prefabs and PlayerPrefs, so Prefabs has to run after it, or its
		// entries would be wiped.
		Engine.Reset();
		Resources.folder = ResourcesFolder;
		// LoadScene calls buildScene with the name, so this must be set before any scene is
		// loaded.
		Engine.buildScene = Build;
		Prefabs();
	}

	internal static void Build(string scene)
	{
		switch (scene)
		{
			case "MainScreen": MainScreen(); break;
			case "SelectScreen": SelectScreen(); break;
			case "StoreScene": StoreScene(); break;
			case "MissionScene": MissionScene(); break;
			case "GameScreen": GameScreen(); break;
			// A LoadLevel to a name not listed here throws from inside Engine.Frame.
			default: throw new System.ArgumentException("no scene named " + scene);
		}
	}

	internal static GameObject Obj(string name, GameObject parent = null, string tag = null)
	{
		GameObject go = new GameObject(name);
		if (tag != null) go.tagName = tag;
		// Only the transform is linked. An object with no parent is in the scene only once it is
		// given to Engine.Add, because frames walk Engine.roots alone.
		if (parent != null) go.transform.parent = parent.transform;
		return go;
	}

	private static AudioSource Sound(string name, GameObject parent)
	{
		return Obj(name, parent).Add<AudioSource>();
	}

	// An effect sound: FxVol mutes it when the Sound Fx option is off.
	private static AudioSource FxSound(string name, GameObject parent)
	{
		AudioSource so = Sound(name, parent);
		// FxVol sits on the same object as the source it mutes.
		so.gameObject.Add<FxVol>();
		return so;
	}

	// An inspector texture: blank placeholder art, as the files under Resources are.
	private static Texture2D Blank(string name, int w = 200, int h = 100)
	{
		// Only a size and a name; no pixels are held.
		return new Texture2D { w = w, h = h, name = name };
	}

	internal static GameObject MainCamera(GameObject parent = null)
	{
		// Engine.MainCamera looks for this tag together with a Camera component, so both are
		// needed for Camera.main.
		GameObject cam = Obj("Main Camera", parent, "MainCamera");
		cam.Add<Camera>();
		return cam;
	}

	internal static GameObject Marker(string name, GameObject parent, string tag = null)
	{
		GameObject go = Obj(name, parent, tag);
		go.Add<Collider>();
		return go;
	}

	private static void MainScreen()
	{
		GameObject services = Obj("Services");
		services.Add<PlayServices>();
		services.Add<JSUseExample>();
		// The camera is a child of Services, so adding Services alone also wakes the camera and
		// its sounds.
		GameObject cam = MainCamera(services);
		Userface user = cam.Add<Userface>();
		cam.Add<HeeeyZapMain>();
		user.btnso = FxSound("btnso", cam);
		user.siso = Sound("siso", cam);
		GameObject menu = Obj("Menu");
		user.ocon = menu;
		GameObject theme = Obj("Theme");
		GameObject music = Obj("theme");
		AudioSource song = music.Add<AudioSource>();
		// playOnAwake makes Engine.Awake start the song as soon as the Theme root is added; loop
		// keeps isPlaying true past the half-second placeholder clip.
		song.playOnAwake = song.loop = true;
		music.Add<MusicOps>();
		theme.Add<ThemeMusic>().theme = song;
		// Roots are woken and later collected in the order they are added, so this order is also
		// the order of Start and Update calls.
		Engine.Add(services);
		Engine.Add(menu);
		Engine.Add(theme);
	}

	private static void SelectScreen()
	{
		GameObject cam = MainCamera();
		GuiController gui = cam.Add<GuiController>();
		gui.btnso = Sound("btnso", cam);
		gui.siso = Sound("siso", cam);
		gui.yupi = Sound("yupi", cam);
		GameObject carousel = Obj("Carousel");
		carousel.Add<CharSelect>();
		gui.ccontroler = carousel;
		// Seven slots, and only Ces0 starts active. Slots 0 to 2 get Animator and Character, slots
		// 4 to 6 get TextMesh and ComingSoon, and slot 3 gets neither.
		for (int i = 0; i < 7; i++)
		{
			GameObject ces = Obj("Ces" + i, carousel);
			ces.activeSelf = i == 0;
			if (i < 3) { ces.Add<Animator>(); ces.Add<Character>(); }
			if (i > 3) { ces.Add<TextMesh>(); ces.Add<ComingSoon>(); }
		}
		GameObject street = Obj("Street");
		CreateStreet create = street.Add<CreateStreet>();
		create.cars = new GameObject[2];
		for (int i = 0; i < 2; i++)
		{
			// The cars have no parent and are never given to Engine.Add, so they stay outside the
			// scene and their scripts do not run; CreateStreet only holds them.
			GameObject car = Obj("car" + i);
			car.Add<Animator>();
			car.Add<FreeCar>();
			car.Add<SetCar>();
			car.Add<Char2AnimContoller>();
			create.cars[i] = car;
		}
		Engine.Add(cam);
		Engine.Add(carousel);
		Engine.Add(street);
	}

	private static void StoreScene()
	{
		GameObject cam = MainCamera();
		BoostController boost = cam.Add<BoostController>();
		boost.btnso = Sound("btnso", cam);
		boost.seso = Sound("seso", cam);
		boost.siso = Sound("siso", cam);
		cam.Add<Boosts>();
		Engine.Add(cam);
	}

	private static void MissionScene()
	{
		GameObject cam = MainCamera();
		MissionPage page = cam.Add<MissionPage>();
		cam.Add<PlayServices>();
		page.btnso = Sound("btnso", cam);
		page.siso = Sound("siso", cam);
		// The backgrounds are 768 by 432; the lock pictures keep Blank's default of 200 by 100.
		page.bg1 = Blank("bg1", 768, 432);
		page.bg2 = Blank("bg2", 768, 432);
		page.locked = Blank("locked");
		page.unlocked = Blank("unlocked");
		Engine.Add(cam);
	}

	private static void GameScreen()
	{
		GameObject player = Obj("Player");
		player.Add<SpeedCo>();
		MoveContoller move = player.Add<MoveContoller>();
		move.swso = FxSound("swso", player);
		move.juso = FxSound("juso", player);
		move.beso = FxSound("beso", player);
		// The camera is under Player, and Host.Pass finds Hole through
		// Camera.main.transform.parent, so Hole must stay a sibling of the camera.
		GameObject cam = MainCamera(player);
		CameraController camera = cam.Add<CameraController>();
		camera.btnso = FxSound("btnso", cam);
		camera.siso = FxSound("siso", cam);
		camera.sayso = FxSound("sayso", cam);
		cam.Add<HeeeyZapMain>();
		GameObject hole = Marker("Hole", player);
		hole.Add<Hole>();
		hole.transform.localPosition = new Vector3(-200, 0, 0);

		GameObject track = Obj("Track");
		camera.track = track;
		TrackContoller tc = track.Add<TrackContoller>();
		track.Add<RoadController>();
		// Host.Pass looks two levels below Track for tags "tra" and "brocoli". That is where the
		// "col" and "end" markers sit once a piece or block is a child of Track.
		tc.pists = new Transform[4];
		for (int i = 0; i < 4; i++)
		{
			GameObject piece = Obj("piece" + i);
			Marker("col", piece, "tra");
			tc.pists[i] = piece.transform;
		}
		tc.blcks = new Transform[25];
		for (int i = 0; i < 25; i++) tc.blcks[i] = Block("block" + i).transform;
		Engine.Add(player);
		Engine.Add(track);
	}

	private static GameObject Block(string name)
	{
		GameObject block = Obj(name);
		// The block's end marker is at x 3200, as in the tutorial blocks. The six gif points
		// follow at 400 + i*400, from 400 for i=0 to 2400 for i=5.
		Marker("end", block, "brocoli").transform.localPosition = new Vector3(3200, 0, 0);
		for (int i = 0; i < 6; i++) Obj("gif" + i, block).transform.localPosition = new Vector3(400 + i * 400, 0, 0);
		// All three coins keep the local origin.
		for (int i = 0; i < 3; i++) Marker("coin", block, "gold").Add<GoldStates>();
		Marker("ramp", block, "rampa").Add<RampaStates>();
		Marker("upper", block);
		Marker("under", block);
		Marker("obstacle", block, "obstacle");
		return block;
	}

	// The character's animator controller asset: the states Char1AnimContoller triggers.
	private static readonly Dictionary<string, string> character = new Dictionary<string, string>
	{
		{ "Down", "down" }, { "Return", "go" }, { "NBigJump", "pbjump" }, { "Nrake", "nrake" },
		{ "Nloop", "nloop" }, { "Nremove", "nremove" }, { "Fall", "fall" }
	};

	// The Resources paths the scripts instantiate.
	private static void Prefabs()
	{
		// Four driver prefabs, chars/cr0 to cr3. Each chr Animator starts in "go" and points to
		// the same transitions dictionary. Instantiate's Remap returns such a value as it is, so
		// clones share that dictionary too.
		for (int i = 0; i < 4; i++)
		{
			GameObject driver = Obj("cr" + i);
			driver.Add<Animator>();
			driver.Add<ScooterContoller>();
			GameObject chr = Obj("chr", driver);
			Animator chrAnim = chr.Add<Animator>();
			chrAnim.state = chrAnim.entry = "go";
			chrAnim.transitions = character;
			Char1AnimContoller anim = chr.Add<Char1AnimContoller>();
			Obj("sha", chr).Add<Renderer>();
			// cern is the body Host.Hit strikes for non-pickup tags, and mac is the one it strikes
			// for pickups. micol under cern is what Host.Touch uses for markers without Tutophy.
			GameObject cern = Marker("cern", driver);
			cern.Add<CharContoller>().character = chr;
			anim.mycll = cern.transform;
			Marker("micol", cern).Add<SetMicol>();
			GameObject mac = Marker("mac", driver);
			mac.Add<CoinState>().para = cern.transform;
			Resources.prefabs["chars/cr" + i] = driver;
			Resources.prefabs["cses/Ces" + i] = Obj("Ces" + i);
		}
		foreach (string s in new[] { "coso", "boso" })
		{
			// With a null parent, each sound is a root-less object used only as a prefab.
			Resources.prefabs["Sounds/" + s] = FxSound(s, null).gameObject;
		}
		for (int i = 0; i < 3; i++)
		{
			GameObject tut = Obj("tut" + i);
			// tut0 gets Tutorial, tut1 and tut2 get Touchhh. Each gets four markers tagged "tut"
			// with Tutophy, which Host.Touch brings into contact with cern.
			if (i == 0) tut.Add<Tutorial>();
			else tut.Add<Touchhh>();
			foreach (string m in new[] { "rig", "lef", "up", "dow" }) Marker(m, tut, "tut").Add<Tutophy>();
			Marker("end", tut, "brocoli").transform.localPosition = new Vector3(3200, 0, 0);
			Resources.prefabs["blocks/tut" + i] = tut;
		}
		string[] gifts = { "mag", "shi", "x2", "gx2", "pizza", "time" };
		for (int i = 0; i <= 9; i++)
		{
			// Indices 6 to 8 are skipped. gifts/0 to gifts/5 take the gifts array's tags in order
			// (gifts/2 is "x2"), and gifts/9 is tagged "word".
			if (i > 5 && i < 9) continue;
			GameObject gift = Marker("gift" + i, null, i == 9 ? "word" : gifts[i]);
			gift.Add<MagnetMove>();
			if (i == 9) { gift.Add<Renderer>(); gift.Add<SetWordSheet>(); }
			Resources.prefabs["gifts/" + i] = gift;
		}
		Resources.prefabs["objects/ramp"] = Marker("ramp", null, "rampa");
		Resources.prefabs["objects/coinsis"] = Obj("coinsis");
		Resources.prefabs["objects/picup"] = Obj("picup");
		((GameObject)Resources.prefabs["objects/picup"]).Add<Pickup>();
		GameObject play = Obj("play");
		play.Add<TextMesh>();
		play.Add<Taptoplay>();
		Resources.prefabs["objects/play"] = play;
	}
}
