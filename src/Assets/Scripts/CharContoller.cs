/*
 * Runs one runner's scoring, pickups, collisions and mission checks, and draws its HUD with
 * immediate-mode GUI. Start loads textures and calls SetMulti, which reads the saved "freedom" and
 * "missid" prefs to set the distance multiplier and, in mission mode, lets Missions choose a
 * target hdf and kind mtype. Update counts down timed effects and adds multiple to point every
 * fifth frame. Triggers and SendMessage calls such as Takeid, FoundUp and SetJump change counters
 * and then call ControllMiss. The static runtype is shared state: -9 stops play once the run is
 * paused, failed or won, and each result goes to the main camera by SendMessage.
 */
using UnityEngine;

public class CharContoller : MonoBehaviour
{
	public static int collect;
	private Font fnt;
	public GameObject character;
	private int time;
	private int point;
	private int shie;
	private int pie;
	private int mag;
	private int ramp;
	private int multiple;
	private int gmultiple;
	private int x2time;
	private int gx2time;
	private int wime3;
	private int shitime;
	private int wingtype;
	/// <summary>
	/// 0 in normal running, -4 while a shield is active (obstacles don't fail the run), -9 once the
	/// run has stopped.
	/// </summary>
	public static int runtype;
	private int colltime;
	private Texture2D goldarea;
	private Texture2D marea;
	private Texture2D pause;
	private Texture2D mull;
	private Texture2D misbg;
	private Texture2D mist;
	private int mhx;
	private int mid;
	/// <summary>
	/// Rounded second at which Update sends the mission-success report; -1 means none is pending.
	/// </summary>
	private int succtime;
	private int freem;
	private int extime;
	private int upp;
	private int unn;
	private int curcnt;
	private int fnt32;
	private int fnt24;
	/// <summary>
	/// Mission target, compared with the counter chosen by mtype.
	/// </summary>
	public static int hdf;
	public static int mtype;

	void Start () {
		goldarea = (Texture2D) Resources.Load ("textures/game/gorea");
		marea = (Texture2D) Resources.Load ("textures/game/distance");
		pause = (Texture2D) Resources.Load ("textures/game/pause");
		mull = (Texture2D) Resources.Load ("textures/game/multi");
		SetFonts ();
		collect = 0;
		runtype = 0;
		mtype = 0; succtime = -1;
		// Left edge of the multiplier panel, placed just left of the distance panel. Textures are
		// scaled to a 720-pixel reference width, so on a 1440-wide screen a 200-pixel texture
		// takes 400 pixels.
		mhx = Screen.width - (Screen.width / 32) - ((Screen.width * marea.width) / 720) - ((Screen.width * mull.width) / 720);
		SetMulti ();
	}
	
	// Update is called once per frame
	void Update () {
		if (runtype == -9)
		{
			// While stopped, only the pending success report is handled. It fires when the rounded
			// level time reaches the second stored by ControllMiss, about three seconds after the
			// win.
			if (succtime == Mathf.Round (Time.timeSinceLevelLoad))
			{
				MissSucc ();
				succtime = -1;
			}
			return;
		}
		if (x2time > 0)
		{
			x2time -= 1;
			if (x2time == 0)
			{
				// Undoes the doubling from Takeid case 3 when the boost expires; for example,
				// multiple goes 6 to 12 and back to 6.
				multiple /= 2;
				freem /= 2;
			}
		}
		if (gx2time > 0)
		{
			gx2time -= 1;
			if (gx2time == 0)
			{
				gmultiple = 1;
			}
		}
		if (shitime > 0)
		{
			shitime -= 1;
			if (shitime == 0)
			{
				// The shield has ended, so obstacle hits fail the run again.
				runtype = 0;
			}
		}
		if (colltime > 0)
		{
			colltime -= 1;
			if (colltime <= 0)
			{
				// SetDown and SetJump move the collider to height 2 or 12; 60 frames later it goes
				// back to 8.
				Vector3 pos = transform.localPosition;
				pos.y = 8;
				transform.localPosition = pos;
			}
		}

		if (Input.GetKeyDown (KeyCode.Escape))
		{
			if (runtype == -9)
			{
				return;
			}
			SetPause ();
		}

		time++;
		// time runs 1 to 5 and then resets, so distance grows once every five frames.
		if (time > 4)
		{
			time = 0;
			point += multiple;
			if (mid > 0 && mtype == 3 && point >= hdf)
			{
				ControllMiss ();
			}
			else if (mid > 0 && mtype == 2)
			{
				// The time mission counts rounded seconds plus bonus seconds, capped at the
				// target. For example, 41 s plus extime 4 gives 45, which meets hdf 45.
				curcnt = (int)(Mathf.Round (Time.timeSinceLevelLoad) + extime);
				if (curcnt > hdf)
				{
					curcnt = hdf;
					ControllMiss ();
				}
			}
			else if (mid > 0 && mtype == 3)
			{
				curcnt = point;
			}
		}
	}

	void OnApplicationPause (bool pauseStatus)
	{
	
		if (pauseStatus && runtype != -9)
		{
			SetPause ();
		}
	}

	void OnGUI ()
	{
		if(runtype == -9)
		{
			return;
		}
		GUI.skin.label.font = fnt;
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		GUI.skin.label.fontSize = fnt32;
		int tx, ty;
		// Width scales with the screen and height keeps the texture's aspect ratio. Each label is
		// drawn twice, offset by 2 pixels, dark first and then coloured, to give a shadow.
		tx = (Screen.width * marea.width) / 720;
		ty = (tx * marea.height) / marea.width;
		GUI.BeginGroup (new Rect (Screen.width - (Screen.width / 64) - tx , (Screen.width / 64), tx, ty));
		GUI.DrawTexture (new Rect (0, 0 , tx, ty), marea);
		GUI.skin.label.normal.textColor = new Color32 (6,77,111,255);
		GUI.Label (new Rect (0, 2 , tx, ty), ""+point);
		GUI.skin.label.normal.textColor = Color.white;
		GUI.Label (new Rect (2, 0 , tx, ty), ""+point);
		GUI.EndGroup ();

		tx = (Screen.width * goldarea.width) / 720;
		ty = (tx * goldarea.height) / goldarea.width;
		GUI.BeginGroup (new Rect (Screen.width - (Screen.width / 64) - tx , (Screen.width / 64) + ty, tx, ty));
		GUI.DrawTexture (new Rect (0, 0 , tx, ty), goldarea);
		GUI.skin.label.normal.textColor = new Color32 (6,77,111,255);
		GUI.Label (new Rect (tx/4, (-ty/24)+2 , tx - (tx/3), ty), ""+collect);
		GUI.skin.label.normal.textColor = Color.white;
		GUI.Label (new Rect (tx/4+2, -ty/24 , tx - (tx/3), ty), ""+collect);
		GUI.EndGroup ();
			
		tx = (Screen.width * mull.width) / 720;
		ty = (tx * mull.height) / mull.width;
		GUI.BeginGroup (new Rect (mhx , (Screen.width / 64), tx, ty));
		GUI.DrawTexture (new Rect (0, 0 , tx, ty), mull);
		GUI.skin.label.normal.textColor = new Color32 (6,77,111,255);
		GUI.Label (new Rect (0, 2 , tx, ty), freem+"x");
		GUI.skin.label.normal.textColor = new Color32 (255,225,0,255);
		GUI.Label (new Rect (2, 0 , tx, ty), freem+"x");
		GUI.EndGroup ();

		tx = (Screen.width * pause.width) / 720;
		ty = (tx * pause.height) / pause.width;
		GUI.BeginGroup (new Rect ((Screen.width / 64) , (Screen.width / 64), tx, ty));
		GUI.DrawTexture (new Rect (0, 0 , tx, ty), pause);
		if (GUI.Button (new Rect (0, 0 , tx, ty), " "))
		{
			SetPause ();
		}
		GUI.EndGroup ();

		if (mid > 0)
		{
			GUI.skin.label.fontSize = fnt24;
			// Mission graphics use a 1096-pixel reference width. The ty used below is still the
			// pause button's height from the block above, so the mission panel sits under that
			// button.
			tx = (Screen.width * mist.width) / 1096;
			int mh = (tx * mist.height) / mist.width;
			int wx = (Screen.width * misbg.width) / 1096;
			int wy = (wx * misbg.height) / misbg.width;
			GUI.BeginGroup (new Rect ((Screen.width / 64) , (Screen.width / 32)+ty+mh-(wy/3), wx, wy));
			GUI.DrawTexture (new Rect (0, 0 , wx, wy), misbg);
			GUI.skin.label.normal.textColor = new Color32 (6,77,111,255);
			GUI.Label (new Rect (0, 2 , wx, wy), curcnt+" / "+hdf);
			GUI.skin.label.normal.textColor = Color.white;
			GUI.Label (new Rect (2, 0 , wx, wy), curcnt+" / "+hdf);
			GUI.EndGroup ();
			GUI.DrawTexture (new Rect ((Screen.width / 64) , (Screen.width / 32)+ty, tx, mh), mist);
		}
	}

	void OnTriggerEnter (Collider other)
	{
		if(runtype == -9)
		{
			return;
		}
		if (other.transform.tag.Equals ("gold"))
		{
			// gmultiple is 2 while the coin-double pickup lasts, otherwise 1.
			collect += gmultiple;
			Destroy (other.gameObject);
		}
		else if (other.transform.tag.Equals ("mag"))
		{
		}
		else if (other.transform.tag.Equals ("x2"))
		{
		}
		else if (other.transform.tag.Equals ("gx2"))
		{
		}
		else if (other.transform.tag.Equals ("pizza"))
		{
		}
		else if (other.transform.tag.Equals ("shi"))
		{
		}
		else if (other.transform.tag.Equals ("time"))
		{
			succtime = (int)(Mathf.Round(Time.timeSinceLevelLoad)+3);
		}
		else if (other.transform.tag.Equals ("word"))
		{
		}
		else if (other.transform.tag.Equals ("rampa"))
		{
			ramp ++;
			// The collider stays off until RamColl turns it back on.
			collider.enabled = false;
			character.SendMessage ("SetChAnim", 3);
			Destroy (other.gameObject);
		}
		else if (runtype == 0 && !other.transform.tag.Equals ("tut"))
		{
			SetFailed ();
		}
		// In mission mode the goal is rechecked after every trigger, including the pickup tags
		// with empty branches.
		if (mid > 0)
		{
			ControllMiss ();
		}
	}

	void FoundUp ()
	{
		upp ++;
		if (mid > 0)
		{
			ControllMiss ();
		}
	}

	void FoundUn ()
	{
		unn ++;
		if (mid > 0)
		{
			ControllMiss ();
		}
	}

	void ControllMiss ()
	{
		if (runtype == -9)
		{
			return;
		}
		bool succ = false;
		// Each mtype selects the counter to compare with hdf and copies it into curcnt for the
		// HUD. Types 2 and 3 leave curcnt to Update.
		switch (mtype)
		{
			case 1:
				curcnt = collect;
				if (collect >= hdf)
				{
					succ = true;
				}
				break;
			case 2:
				if (hdf <= Mathf.Round (Time.timeSinceLevelLoad) + extime)
				{
					succ = true;
				}
				break;
			case 3:
				if (point >= hdf)
				{
					succ = true;
				}
				break;
			case 4:
				curcnt = upp;
				if (upp >= hdf)
				{
					succ = true;
				}
				break;
			case 5:
				curcnt = pie;
				if (pie >= hdf)
				{
					succ = true;
				}
				break;
			case 6:
				curcnt = unn;
				if (unn >= hdf)
				{
					succ = true;
				}
				break;
			case 7:
				curcnt = mag;
				if (mag >= hdf)
				{
					succ = true;
				}
				break;
			case 8:
				curcnt = ramp;
				if (ramp >= hdf)
				{
					succ = true;
				}
				break;
			case 9:
				curcnt = shie;
				if (shie >= hdf)
				{
					succ = true;
				}
				break;
		}
		if (succ)
		{
			// On success, play stops and the collider is disabled. Animation 7 plays, the report
			// is scheduled three seconds ahead, and the camera is notified.
			runtype = -9;
			collider.enabled = false;
			character.SendMessage ("SetChAnim", 7);
			succtime = (int)(Mathf.Round(Time.timeSinceLevelLoad)+3);
			Camera.mainCamera.SendMessage ("SuccessAdmob");
		}
	}

	void MissSucc ()
	{
		// The success report carries distance, coins and the mission target.
		var stats = new int[] {point, collect, hdf};
		Camera.mainCamera.SendMessage ("MissSucc", stats);
	}

	void RamColl ()
	{
		collider.enabled = true;
	}

	void SetDown ()
	{
		Vector3 pos = transform.localPosition;
		pos.y = 2;
		transform.localPosition = pos;
		colltime = 60;
		if (mid > 0)
		{
			// The "micol" child exists only in mission mode, because SetMulti destroys it
			// otherwise.
			transform.Find ("micol").SendMessage ("Under");
		}
	}

	void SetJump ()
	{
		Vector3 pos = transform.localPosition;
		pos.y = 12;
		transform.localPosition = pos;
		colltime = 60;
		if (mid > 0)
		{
			transform.Find ("micol").SendMessage ("Upper");
		}
	}

	void SetFailed ()
	{
		runtype = -9;
		// Clearing succtime stops a pending success report from firing after the failure.
		succtime = -1;
		// Stops the driver on the root object, then reports with mission stats or with plain
		// distance, coins and pizzas.
		transform.root.SendMessage ("PassiveDriver");
		if (mid > 0)
		{
			MissInfo (1);
		}
		else
		{
			var stats = new int[] {point, collect, pie};
			Camera.mainCamera.SendMessage ("GameFailed", stats);
		}
	}

	void SetPause ()
	{
		runtype = -9;
		succtime = -1;
		if (mid > 0)
		{
			MissInfo (0);
		}
		else
		{
			var stats = new int[] {point, collect, pie};
			Camera.mainCamera.SendMessage ("GamePaused", stats);
		}
	}

	void SetFonts ()
	{
		// Font sizes step with screen width; for example, 800 pixels gives 48 and 32.
		if (Screen.width > 1000)
		{
			fnt32 = 64;
			fnt24 = 48;
		}
		else if (Screen.width > 700)
		{
			fnt32 = 48;
			fnt24 = 32;
		}
		else
		{
			fnt32 = 32;
			fnt24 = 24;
		}
		fnt = (Font) Resources.Load ("fonts/fnt");
	}

	void Missions ()
	{
		// Mission ids 1 to 40 map to cases 0 to 39. Ids 1 to 27 cycle through types 1 to 9 in
		// order, with targets rising each cycle, and ids 28 to 40 use only types 1 to 3. Any other
		// id leaves hdf and mtype as they were.
		switch (mid-1)
		{
			case 0:
				hdf = 190;
				mtype = 1;
				break;
			case 9:
				hdf = 750;
				mtype = 1;
				break;
			case 18:
				hdf = 2100;
				mtype = 1;
				break;
			case 27:
				hdf = 2800;
				mtype = 1;
				break;
			case 31:
				hdf = 3200;
				mtype = 1;
				break;
			case 33:
				hdf = 3500;
				mtype = 1;
				break;
			case 36:
				hdf = 3700;
				mtype = 1;
				break;
			case 38:
				hdf = 390;
				mtype = 2;
				break;
			case 34:
				hdf = 350;
				mtype = 2;
				break;
			case 30:
				hdf = 320;
				mtype = 2;
				break;
			case 28:
				hdf = 300;
				mtype = 2;
				break;
			case 19:
				hdf = 180;
				mtype = 2;
				break;
			case 10:
				hdf = 120;
				mtype = 2;
				break;
			case 1:
				hdf = 45;
				mtype = 2;
				break;
			case 39:
				hdf = 41000;
				mtype = 3;
				break;
			case 37:
				hdf = 38000;
				mtype = 3;
				break;
			case 35:
				hdf = 34000;
				mtype = 3;
				break;
			case 32:
				hdf = 30000;
				mtype = 3;
				break;
			case 29:
				hdf = 27000;
				mtype = 3;
				break;
			case 20:
				hdf = 11000;
				mtype = 3;
				break;
			case 11:
				hdf = 8000;
				mtype = 3;
				break;
			case 2:
				hdf = 3700;
				mtype = 3;
				break;
			case 21:
				hdf = 32;
				mtype = 4;
				break;
			case 12:
				hdf = 25;
				mtype = 4;
				break;
			case 3:
				hdf = 10;
				mtype = 4;
				break;
			case 22:
				hdf = 11;
				mtype = 5;
				break;
			case 13:
				hdf = 8;
				mtype = 5;
				break;
			case 4:
				hdf = 4;
				mtype = 5;
				break;
			case 23:
				hdf = 34;
				mtype = 6;
				break;
			case 14:
				hdf = 25;
				mtype = 6;
				break;
			case 5:
				hdf = 13;
				mtype = 6;
				break;	
			case 24:
				hdf = 12;
				mtype = 7;
				break;
			case 15:
				hdf = 8;
				mtype = 7;
				break;
			case 6:
				hdf = 5;
				mtype = 7;
				break;
			case 25:
				hdf = 4;
				mtype = 8;
				break;
			case 16:
				hdf = 2;
				mtype = 8;
				break;
			case 7:
				hdf = 1;
				mtype = 8;
				break;
			case 26:
				hdf = 13;
				mtype = 9;
				break;
			case 17:
				hdf = 8;
				mtype = 9;
				break;
			case 8:
				hdf = 4;
				mtype = 9;
				break;
		}
			
			
		misbg = (Texture2D) Resources.Load ("textures/mini/bg");
		// The icon texture is chosen by the mission type number.
		mist = (Texture2D) Resources.Load ("textures/mini/"+mtype);
		succtime = -1;
	}

	void SetMulti ()
	{
		freem = PlayerPrefs.GetInt ("freedom");
		// A missing or zero pref gives freem 1, so multiple starts at 2 + 2 × freem; for example,
		// freem 2 gives 6. Missions override it with 4.
		if (freem < 1)
		{
			freem = 1;
		}
		multiple = 2 + (freem * 2);
		gmultiple = 1;
		mid = PlayerPrefs.GetInt ("missid");
		if (mid > 0)
		{
			multiple = 4;
			Missions ();
		}
		else
		{
			Destroy (transform.Find ("micol").gameObject);
		}
	}

	void MissInfo (int type)
	{
		// The third value is the current count for the mission's kind. type 0 reports a pause and
		// anything else a failure.
		var stats = new int[] {point, collect, 0};
		switch (mtype)
		{
			case 1:
				stats[2] = collect;
				break;
			case 2:
				stats[2] = (int)Mathf.Round (Time.timeSinceLevelLoad) + extime;
				break;
			case 3:
				stats[2] = point;
				break;
			case 4:
				stats[2] = upp;
				break;
			case 5:
				stats[2] = pie;
				break;
			case 6:
				stats[2] = unn;
				break;
			case 7:
				stats[2] = mag;
				break;
			case 8:
				stats[2] = ramp;
				break;
			case 9:
				stats[2] = shie;
				break;
		}
		if (type == 0)
		{	
			Camera.mainCamera.SendMessage ("GamePaused", stats);
		}
		else
		{
			Camera.mainCamera.SendMessage ("GameFailed", stats);
		}
	}

	void Freedom ()
	{
		// Maps freem 1 to 4 onto a fixed multiple; other values leave multiple unchanged.
		switch (freem)
		{
			case 1:
				multiple = 4;
				break;
			case 2:
				multiple = 6;
				break;
			case 3:
				multiple = 8;
				break;
			case 4:
				multiple = 9;
				break;
		}
	}

	void Takeid (int type)
	{
		switch (type)
		{
			case 1:
				collect += gmultiple;
				break;
			case 2:
				mag ++;
				Camera.mainCamera.SendMessage ("DrawBar", 1);
				break;
			case 3:
				// Doubling happens only when no boost is running, so a second pickup just restarts
				// the duration read from pref "e5".
				if (x2time == 0)
				{
					multiple *= 2;
					freem *= 2;
				}
				x2time = PlayerPrefs.GetInt ("e5");
				Camera.mainCamera.SendMessage ("DrawBar", 5);
				break;
			case 4:
				gmultiple = 2;
				gx2time = PlayerPrefs.GetInt ("e4");
				Camera.mainCamera.SendMessage ("DrawBar", 4);
				break;
			case 5:
				pie ++;
				AddPizza ();
				break;
			case 6:
				shie ++;
				// The shield sets runtype to -4 for "e2" frames, and Update restores 0 afterwards.
				runtype = -4;
				shitime = PlayerPrefs.GetInt ("e2");
				Camera.mainCamera.SendMessage ("DrawBar", 2);
				break;
			case 7:
				// Adds two seconds to the time-mission counter.
				extime += 2;
				break;
			case 9:
				Camera.mainCamera.SendMessage ("WordTaked");
				break;
		}
		if (mid > 0)
		{
			ControllMiss ();
		}
	}

	void AddPizza ()
	{
		// Pizzas are not added to the saved total during pizza missions.
		if (mtype != 5)
		{
			int pz = PlayerPrefs.GetInt ("pizza");
			pz += 1;
			PlayerPrefs.SetInt ("pizza", pz);
		}
	}
}
