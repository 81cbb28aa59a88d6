/*
 * Builds small object trees, runs frames, and fires contacts and messages to check how world
 * scripts rotate road sections, move pieces along z, randomize ramps and react to animation
 * events. Player, Road and Sections set up the layout that several tests share. Seeded Random
 * keeps the positions and ramp counts repeatable.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Scenes;

// Scripts outside the x track: rotating sections, pieces moving along z, animation-event targets. Where no
// scene of the program holds a script, the test builds the least layout its own lookups need, as a scene would.
public class WorldTests : Play
{
	// The camera's parent moves the world: along z here, with SpeedCo for CoSpeed.
	private static GameObject Player()
	{
		GameObject player = Marker("Player", null);
		player.Add<SpeedCo>();
		MainCamera(player);
		return Engine.Add(player);
	}

	private static void Same(Vector3 euler, Quaternion q)
	{
		// Both rotations turn the same sample vector and the results are compared, because one
		// rotation can have several Euler triples and q and -q are the same rotation; 0.01 absorbs
		// float error.
		Vector3 a = Quaternion.Rotate(Quaternion.Euler(euler), new Vector3(1, 2, 3));
		Vector3 b = Quaternion.Rotate(q, new Vector3(1, 2, 3));
		Assert.True(Vector3.Distance(a, b) < 0.01f);
	}

	private static GameObject Road(out GameObject first)
	{
		GameObject road = Obj("Road");
		RoadController rc = road.Add<RoadController>();
		GameObject sec = Obj("sec");
		CreateSecs cs = sec.Add<CreateSecs>();
		Marker("trigger", sec).Add<SecController>();
		// Twenty-six section pieces, each with six gif children, fill the s1 array that CreateSecs
		// receives.
		cs.s1 = new GameObject[26];
		for (int i = 0; i < 26; i++)
		{
			cs.s1[i] = Obj("s" + i);
			for (int g = 0; g < 6; g++) Obj("gif" + g, cs.s1[i]);
		}
		// sec is the only block template and first is the section already on the road; both carry
		// a trigger child with SecController, which the tests touch through Engine.Contact.
		rc.blocks = new[] { sec };
		first = Obj("first", road);
		first.Add<Sector1>();
		Marker("trigger", first).Add<SecController>();
		return Engine.Add(road);
	}

	[Fact]
	public void PassingASectionMakesTheNextOneRotatedThirtyDegreesOn()
	{
		PlayerPrefs.SetInt("tuto", 1);
		GameObject driver = Player();
		GameObject first;
		GameObject road = Road(out first);
		Frames(1);
		Engine.Contact(first.transform.Find("trigger").gameObject, driver);
		Frames(2);
		Assert.True(first.destroyed);
		Transform sec3 = road.transform.Find("sec3");
		// Each passed section makes the next one pitched 30 degrees further, so sec3 is at -30 and
		// sec4 at -60; sec3's first two bocs sit at -15 and -45 around z.
		Same(new Vector3(-30, 180, 180), sec3.localRotation);
		Same(new Vector3(0, 0, -15), sec3.Find("boc0").localRotation);
		Same(new Vector3(0, 0, -45), sec3.Find("boc1").localRotation);
		Engine.Contact(sec3.Find("trigger").gameObject, driver);
		Frames(2);
		Assert.True(sec3.destroyed);
		Same(new Vector3(-60, 180, 180), road.transform.Find("sec4").localRotation);
	}

	// The road's first made section (sec3), its CreateSecs started.
	private static Transform Sections(int tuto)
	{
		PlayerPrefs.SetInt("tuto", tuto);
		Player();
		GameObject first;
		Transform road = Road(out first).transform;
		Frames(1);
		// CreateBlock is sent directly, so the section appears without any contact.
		road.gameObject.SendMessage("CreateBlock");
		Frames(2);
		return road.Find("sec3");
	}

	[Fact]
	public void SectionsGetGiftsAndRampsAndClearRoadReplacesTheOneBehind()
	{
		PlayerPrefs.SetString("word", "");
		Transform secs = Sections(1);
		// Each ClearRoad drops the nearest boc and adds one further on: after one clear boc0 is
		// gone and boc2 exists, after two clears boc3 exists.
		secs.SendMessage("ClearRoad");
		Frames(2);
		Assert.Null(secs.Find("boc0"));
		Assert.NotNull(secs.Find("boc2"));
		secs.SendMessage("ClearRoad");
		Frames(2);
		Assert.NotNull(secs.Find("boc3").GetComponent("SetBonus"));
		Assert.Null(secs.Find("boc2").GetComponent("SetBonus"));
		Assert.Contains(secs.Find("boc3").children, c => c.name.StartsWith("gift"));
		// 44 more clears make 46 in all, so boc47 is the newest; it gets the ramp and boc46 does
		// not.
		for (int i = 0; i < 44; i++) { secs.SendMessage("ClearRoad"); Frames(1); }
		Assert.NotNull(secs.Find("boc47").GetComponent("PutRamp"));
		Assert.Contains(secs.Find("boc47").children, c => c.tag == "rampa");
		Assert.Null(secs.Find("boc46").GetComponent("PutRamp"));
	}

	[Fact]
	public void SectionsStartWithTheTutorialUntilItIsDone()
	{
		Transform secs = Sections(0);
		Assert.NotNull(secs.Find("boc0").GetComponent("Touchhh"));
		Assert.NotNull(secs.Find("boc1").GetComponent("Touchhh"));
	}

	[Fact]
	public void PiecesAlongZMoveOnOnceThePlayerPassesThem()
	{
		GameObject player = Player();
		GameObject road = Obj("road");
		road.Add<RoadUpdate>();
		road.transform.localPosition = new Vector3(0, 0, 100);
		GameObject box = Obj("box");
		box.Add<BoxCome>();
		GameObject coin = Obj("gold");
		coin.Add<ObjectTurn>();
		coin.transform.localPosition = new Vector3(0, 0, 50);
		GameObject tree = Obj("tree");
		tree.Add<ObjectTurn>();
		tree.transform.localPosition = new Vector3(0, 0, 50);
		GameObject sign = Obj("sign");
		sign.Add<Levha2Update>();
		GameObject lamp = Obj("lamp");
		lamp.Add<ObjHorPos>();
		// Seed 1 fixes the random offsets so the exact positions below hold.
		Random.rng = new System.Random(1);
		foreach (GameObject g in new[] { road, box, coin, tree, sign, lamp }) Engine.Add(g);
		Frames(2);
		// The box starts at z 1200, and once the player reaches 1300 it moves 1200 further, to
		// 2400.
		Assert.Equal(1200f, box.transform.position.z);
		Assert.Equal(-13f, sign.transform.localPosition.x);
		Assert.Equal(13.5f, lamp.transform.localPosition.x);
		Quaternion turned = coin.transform.localRotation;
		Frames(1);
		Assert.NotEqual(turned, coin.transform.localRotation);
		player.transform.localPosition = new Vector3(0, 0, 200);
		Frames(2);
		// Once the player at 200 is past it, the road moves from 100 to 600; of the two ObjectTurn
		// pieces at 50, the tree is destroyed and the coin stays.
		Assert.Equal(600f, road.transform.position.z);
		Assert.True(tree.destroyed);
		Assert.False(coin.destroyed);
		player.transform.localPosition = new Vector3(0, 0, 1300);
		Frames(2);
		Assert.Equal(2400f, box.transform.position.z);
	}

	[Fact]
	public void ContactRemovesTheBlockAndTheTracksRampsStayHalfTheTime()
	{
		GameObject block = Obj("block");
		GameObject row = Obj("row", block);
		GameObject car = Marker("car", row);
		car.Add<ObjCread>();
		Engine.Add(block);
		GameObject hit = Marker("driver", null);
		Engine.Add(hit);
		// Contact with the car destroys its grandparent, the whole block.
		Engine.Contact(car, hit);
		Frames(1);
		Assert.True(block.destroyed);
		Random.rng = new System.Random(7);
		PlayerPrefs.SetInt("tuto", 1);
		Load("GameScreen", 10);
		Dictionary<Transform, bool> ramps = new Dictionary<Transform, bool>();
		for (int i = 0; i < 20; i++)
		{
			// The dictionary keeps the latest state seen for each broo object across 20 passes.
			foreach (GameObject g in Host.All().Where(g => g.name.StartsWith("broo"))) ramps[g.transform] = g.transform.Find("ramp") != null;
			Host.Pass();
			Frames(1);
		}
		// The kept count must fall in the middle half: with 20 broo objects, between 5 and 15.
		Assert.InRange(ramps.Values.Count(kept => kept), ramps.Count / 4, ramps.Count * 3 / 4);
	}

	[Fact]
	public void AnimationEventTargetsDoTheirPart()
	{
		Load("SelectScreen", 2);
		GameObject car = Host.All().First(g => g.GetComponent("SetCar") != null && !g.destroyed);
		// The car's Animator starts disabled and is expected to be enabled after the 150 frames at
		// the end.
		Assert.False(car.transform.GetComponent<Animator>().enabled);
		car.SendMessage("SetCarDir", 1);
		Same(new Vector3(0, 270, 0), car.transform.localRotation);
		GameObject fade = Obj("fade");
		Renderer r = fade.Add<Renderer>();
		fade.Add<AlphaPlay>();
		GameObject mover = Obj("mover");
		mover.Add<CharLeftMove>();
		mover.Add<CharContollerJump>();
		mover.transform.localPosition = new Vector3(0, 3, 0);
		foreach (GameObject g in new[] { fade, mover }) Engine.Add(g);
		// The driver prefab: UpCharRise lifts it and finds its character under the name it looks for.
		Transform driver = ((GameObject)Object.Instantiate(Resources.Load("chars/cr0"))).transform;
		driver.gameObject.AddComponent("UpCharRise");
		Transform chr = driver.Find("chr");
		chr.name = "character";
		driver.localPosition = new Vector3(1, 0, 3);
		Frames(1);
		r.enabled = false;
		// _OpacityUp turns the renderer back on at alpha 0, and alpha reaches 0.1 after two
		// frames; AlphaFinished then sets it to 1 and removes AlphaPlay.
		fade.SendMessage("_OpacityUp", 1);
		Assert.True(r.enabled);
		Assert.Equal(0f, r.material.color.a);
		Frames(2);
		Assert.Equal(0.1f, r.material.color.a, 2);
		fade.SendMessage("AlphaFinished");
		Frames(1);
		Assert.Equal(1f, r.material.color.a);
		Assert.Null(fade.GetComponent("AlphaPlay"));
		driver.SendMessage("CharRise");
		Frames(40);
		// Forty frames after CharRise the driver has risen at least 12 units, plays pbjump and
		// hides its sha shadow.
		Assert.True(driver.localPosition.y >= 12);
		Assert.Equal("pbjump", chr.GetComponent<Animator>().state);
		Assert.False(chr.Find("sha").renderer.enabled);
		driver.SendMessage("SetSco");
		Assert.Equal(0f, driver.localPosition.z);
		mover.SendMessage("GoLeft");
		// GoLeft with LetsJump 1 carries the mover to about x 15.2 and y 24 in 20 frames; LetsJump
		// -1 brings it back to its starting height of 3.
		mover.SendMessage("LetsJump", 1);
		Frames(20);
		Assert.Equal(15.2f, mover.transform.position.x, 1);
		Assert.Equal(24f, mover.transform.position.y, 1);
		mover.SendMessage("LetsJump", -1);
		Frames(20);
		Assert.Equal(3f, mover.transform.position.y);
		Frames(150);
		Assert.True(car.transform.GetComponent<Animator>().enabled);
		NoErrors();
	}
}
