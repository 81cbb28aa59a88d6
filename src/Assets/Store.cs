/*
 * Runs a scrollable store screen drawn with Unity's immediate-mode GUI. Awake reads the gold and
 * pizza totals from PlayerPrefs. Start then loads the textures, picks font sizes from the screen
 * width, fills the localized strings and precomputes a slide offset, in that order, because OnGUI
 * reads all of them. Update turns touch drags into an eased vertical scroll with elastic limits
 * and animates the slide offset. OnGUI shifts the top panel up and the bottom button row down by
 * that offset. Boosts and free-coin buttons start an outward slide that ends by sending SetScript,
 * and Home loads the MainScreen scene.
 */
using System;
using UnityEngine;

[Serializable]
public class Store : MonoBehaviour {

	private Texture2D bg;
	private Texture2D zemin;
	private Texture2D cap;
	private Texture2D[] icons;
	private Texture2D ubar;
	private Texture2D buy;
	private Texture2D garea;
	private Texture2D parea;
	private Texture2D buylock;
	private Texture2D home;
	private Texture2D boosts;
	private Texture2D fcoins;
	private Texture2D store;
	private Font fnt;
	private string[] prices;
	private string[] names;
	private string[] text;
	private int[] types;
	private int finger;
	private int gcnt;
	private int pcnt;
	/// <summary>
	/// Icon width scaled against an 800-pixel reference; Update uses it as the unit for the scroll
	/// limits.
	/// </summary>
	private int ihx;
	/// <summary>
	/// Vertical scroll offset added to every product row; Update keeps it between -6*ihx and
	/// Screen.height/4.
	/// </summary>
	private int hory;
	/// <summary>
	/// Scroll velocity. Drag deltas feed it, and each frame drains it into hory.
	/// </summary>
	private int accy;
	/// <summary>
	/// Slide direction: 0 slides panels back in while shy is positive, 1 accelerates them outward.
	/// </summary>
	private int shose;
	/// <summary>
	/// Slide offset in pixels: the top group is drawn at -sho and the bottom row at +sho.
	/// </summary>
	private int sho;
	/// <summary>
	/// Current slide speed, changed by 8 each frame.
	/// </summary>
	private int shy;
	private int fnt40;
	private int fnt28;
	private int fnt24;
	private int fnt18;
	/// <summary>
	/// Value passed to SetScript when an outward slide finishes: 2 for boosts, 4 for free coins.
	/// </summary>
	private int boid;
	private string[] txts;

	/// <summary>
	/// Runs after Awake. SetFonts also chains into SetLanguage and SetAnim, so all strings and the
	/// slide offset are ready before the first OnGUI.
	/// </summary>
	public virtual void Start () {
		bg = (Texture2D)Resources.Load("textures/select/bg");
		zemin = (Texture2D)Resources.Load("textures/store/zemin");
		cap = (Texture2D)Resources.Load("textures/opps/upred");
		ubar = (Texture2D)Resources.Load("textures/store/ubar");
		buy = (Texture2D)Resources.Load("textures/store/buy");
		garea = (Texture2D)Resources.Load("textures/select/gold");
		parea = (Texture2D)Resources.Load("textures/select/pizza");
		home = (Texture2D)Resources.Load("textures/opps/home");
		boosts = (Texture2D)Resources.Load("textures/store/boosts");
		fcoins = (Texture2D)Resources.Load("textures/store/fcoins");
		store = (Texture2D)Resources.Load("textures/store/store");
		buylock = (Texture2D)Resources.Load("textures/store/lock");
		SetFonts();
		icons = new Texture2D[7];
		icons[0] = (Texture2D)Resources.Load("textures/store/c0");
		icons[1] = (Texture2D)Resources.Load("textures/store/c1");
		icons[2] = (Texture2D)Resources.Load("textures/store/c2");
		icons[3] = (Texture2D)Resources.Load("textures/store/c3");
		icons[4] = (Texture2D)Resources.Load("textures/store/c4");
		icons[5] = (Texture2D)Resources.Load("textures/store/c5");
		icons[6] = (Texture2D)Resources.Load("textures/store/c6");
		// Must follow the icon loads because it reads icons[0].width.
		ihx = Screen.width*icons[0].width/800;
		SetPros();
	}
	public virtual void Awake () {
		// Totals read here come back as 0 when the keys are absent, which is how
		// PlayerPrefs.GetInt behaves with no default given.
		SendMessage("PlaySo",2);
		gcnt = PlayerPrefs.GetInt("gold");
		pcnt = PlayerPrefs.GetInt("pizza");
	}
	public virtual void Update () {
		// Intro slide-in. The reverse of SetAnim's sequence returns sho exactly to 0. With speeds
		// 56,48,...,8 it subtracts them in turn from 224 and ends at sho 0 and shy 0.
		if (shose==0&&shy>0) {
			sho -= shy;
			shy -= 8;
		} else if (shose==1) {
			shy += 8;
			sho += shy;
			if (sho>=Screen.height/2) {
				SendMessage("SetScript",boid);
			}
		}
		// A new touch clears momentum, a move adds six times its vertical delta, and a lift marks
		// release so the bounds check below may pull back.
		foreach (var t in Input.touches) {
			if (t.phase==TouchPhase.Began) {
				finger = 0;
				accy = 0;
			}
			if (t.phase==TouchPhase.Moved) {
				var dy = (int)t.deltaPosition.y;
				accy += dy*6;
				finger = 1;
			}
			if (t.phase==TouchPhase.Canceled||t.phase==TouchPhase.Ended) {
				finger = 2;
			}
		}
		// Moves hory by one eighth of the velocity and removes that eighth, giving an ease-out.
		// Integer division makes accy/8 zero once |accy| is below 8, so velocities of 4 to 7 use
		// quarters to keep moving. Example: accy 7 yields 0 from the /8 step, then hory -= 1 and
		// accy becomes 6. Anything below 4 stops.
		if (Mathf.Abs(accy)>0) {
			hory -= accy/8;
			accy -= accy/8;
			if (Mathf.Abs(accy)<8&&Mathf.Abs(accy)>3) {
				hory -= accy/4;
				accy -= accy/4;
			} else if (Mathf.Abs(accy)<4) {
				accy = 0;
			}
		}
		// After release, an overshoot becomes the velocity that drains it back. If hory is 40,
		// accy becomes 40, and hory shrinks toward 0. Past -4*ihx the velocity is negative, so
		// hory climbs back toward that limit.
		if (finger==2) {
			if (hory>0) {
				accy = hory;
			} else if (hory<-ihx*4) {
				accy = hory+ihx*4;
			}
		}
		// Hard clamp, applied every frame, that caps the overshoot while dragging.
		if (hory>Screen.height/4) {
			hory = Screen.height/4;
		} else if (hory<-ihx*6) {
			hory = -ihx*6;
		}
	}
	public virtual void OnGUI () {
		// Clears button backgrounds so the invisible buttons drawn over textures show only the
		// textures.
		GUI.skin.button.normal.background = null;
		GUI.skin.button.active.background = null;
		GUI.skin.button.hover.background = null;
		GUI.skin.label.font = fnt;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), bg);
		GUI.BeginGroup(new Rect(0, -sho, Screen.width, Screen.height));
		// Sizes scale texture pixels against an 864-pixel-wide reference and keep each texture's
		// aspect ratio. On a 432-wide screen, a 600x400 zemin becomes 300x200.
		var bx = Screen.width*zemin.width/864;
		var by = bx*zemin.height/zemin.width;
		var barx = Screen.width*garea.width/768;
		var bary = barx*garea.height/garea.width;
		GUI.skin.label.fontSize = fnt24;
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		// Gold counter box sits just above the panel at the left edge; the pizza counter mirrors
		// it at the right.
		GUI.BeginGroup(new Rect(by/32, Screen.height/2-by/2-by/32-bx/32-bary, barx, bary));
		GUI.DrawTexture(new Rect(0, 0, barx, bary), garea);
		GUI.skin.label.normal.textColor = new Color32(6, 77, 111, 255);
		// Text gets a shadow: a dark copy offset 2 pixels is drawn first, then the light copy on
		// top.
		GUI.Label(new Rect(-barx/24, bary/32+2, barx, bary), string.Empty+gcnt);
		GUI.skin.label.normal.textColor = Color.white;
		GUI.Label(new Rect(-barx/24+2, bary/32, barx, bary), string.Empty+gcnt);
		GUI.EndGroup();
		barx = Screen.width*parea.width/768;
		bary = barx*parea.height/parea.width;
		GUI.BeginGroup(new Rect(Screen.width-by/32-barx, Screen.height/2-by/2-by/32-bx/32-bary, barx, bary));
		GUI.DrawTexture(new Rect(0, 0, barx, bary), parea);
		GUI.skin.label.normal.textColor = new Color32(6, 77, 111, 255);
		GUI.Label(new Rect(-barx/24, bary/32+2, barx, bary), string.Empty+pcnt);
		GUI.skin.label.normal.textColor = Color.white;
		GUI.Label(new Rect(-barx/24+2, bary/32, barx, bary), string.Empty+pcnt);
		GUI.EndGroup();
		GUI.skin.label.fontSize = fnt40;
		GUI.BeginGroup(new Rect(Screen.width/2-bx/2, Screen.height/2-by/2-by/32, bx, by));
		GUI.DrawTexture(new Rect(0, 0, bx, by), zemin);
		var capx = Screen.width*cap.width/864;
		var capy = capx*cap.height/cap.width;
		GUI.DrawTexture(new Rect(bx/2-capx/2, by/64, capx, capy), cap);
		GUI.skin.label.normal.textColor = new Color32(6, 77, 111, 255);
		GUI.Label(new Rect(bx/2-capx/2, 2, capx, capy), txts[5]);
		GUI.skin.label.normal.textColor = Color.white;
		GUI.Label(new Rect(bx/2-capx/2+2, 0, capx, capy), txts[5]);
		var ix = Screen.width*icons[0].width/864;
		var iy = ix*icons[0].height/icons[0].width;
		// Clips the product rows to the panel below its title, so rows scrolled by hory are cut
		// off at the panel edges.
		GUI.BeginGroup(new Rect(0, by/5, bx, by-by/5-by/64));
		for (var j=0;j<7;j++) {
			GUI.skin.label.alignment = TextAnchor.MiddleCenter;
			var rowy = j*(iy+bx/24);
			// Rows 4 to 6 get an extra gap, separating the last three entries from the first four.
			if (j>3) {
				rowy += by/16;
			}
			GUI.BeginGroup(new Rect(bx/32, rowy+hory, bx, iy));
			GUI.DrawTexture(new Rect(bx/64, 0, ix, iy), icons[j]);
			var bubx = Screen.width*ubar.width/864;
			var buby = bubx*ubar.height/ubar.width;
			GUI.DrawTexture(new Rect(bx/64+ix, iy/10, bubx, buby), ubar);
			// Both the buy and lock images are drawn at the same spot, so the lock appears over
			// buy.
			GUI.DrawTexture(new Rect(bx/32+ix, iy/10, bubx, buby), buy);
			GUI.DrawTexture(new Rect(bx/32+ix, iy/10, bubx, buby), buylock);
			GUI.skin.label.alignment = TextAnchor.LowerLeft;
			GUI.skin.label.fontSize = fnt28;
			GUI.skin.label.normal.textColor = new Color32(6, 77, 111, 255);
			GUI.Label(new Rect(bx/32+ix, buby/5+buby/16+2, bubx/5*4, buby/2), names[j]);
			GUI.skin.label.normal.textColor = new Color32(255, 216, 0, 255);
			GUI.Label(new Rect(bx/32+ix+2, buby/5+buby/16, bubx/5*4, buby/2), names[j]);
			GUI.skin.label.fontSize = fnt18;
			GUI.skin.label.alignment = TextAnchor.UpperLeft;
			GUI.skin.label.normal.textColor = new Color32(6, 77, 111, 255);
			GUI.Label(new Rect(bx/32+ix, buby/3*2+2, bubx/5*4, buby/2), text[j]);
			GUI.skin.label.normal.textColor = Color.white;
			GUI.Label(new Rect(bx/32+ix+2, buby/3*2, bubx/5*4, buby/2), text[j]);
			GUI.EndGroup();
		}
		GUI.EndGroup();
		GUI.EndGroup();
		GUI.EndGroup();
		// Bottom button row moves down by sho, the opposite of the top group, so the two parts
		// separate during a slide.
		GUI.BeginGroup(new Rect(0, sho, Screen.width, Screen.height));
		var homex = Screen.width*home.width/864;
		var homey = homex*home.height/home.width;
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		GUI.skin.label.fontSize = fnt24;
		GUI.BeginGroup(new Rect(bx/32, Screen.height/2-bx/64+by/2, homex, homey));
		GUI.DrawTexture(new Rect(0, 0, homex, homey), home);
		GUI.skin.label.normal.textColor = new Color32(6, 77, 111, 255);
		GUI.Label(new Rect(0, homey/2+2, homex, homey/2), txts[3]);
		GUI.skin.label.normal.textColor = Color.white;
		GUI.Label(new Rect(2, homey/2, homex, homey/2), txts[3]);
		// The Home button swaps in the pressed texture, plays sound 0 and loads MainScreen
		// immediately.
		if (GUI.Button(new Rect(0, 0, homex, homey), " ")) {
			home = (Texture2D)Resources.Load("textures/opps/homef");
			SendMessage("PlaySo",0);
			Application.LoadLevel("MainScreen");
		}
		GUI.EndGroup();
		// Running x position: each button starts after the previous one plus a bx/64 gap.
		var l = homex+bx/64;
		var boostx = Screen.width*boosts.width/864;
		var boosty = boostx*boosts.height/boosts.width;
		GUI.BeginGroup(new Rect(bx/32+l, Screen.height/2-bx/64+by/2, boostx, boosty));
		GUI.DrawTexture(new Rect(0, 0, boostx, boosty), boosts);
		GUI.skin.label.normal.textColor = new Color32(6, 77, 111, 255);
		GUI.Label(new Rect(0, boosty/2+2, boostx, boosty/2), txts[0]);
		GUI.skin.label.normal.textColor = Color.white;
		GUI.Label(new Rect(2, boosty/2, boostx, boosty/2), txts[0]);
		if (GUI.Button(new Rect(0, 0, boostx, boosty), " ")) {
			SendMessage("PlaySo",0);
			// Starting sho at 1 and setting shose to 1 hands the slide to Update. Update sends
			// SetScript with boid once sho reaches half the screen height.
			sho = 1;
			shose = 1;
			boid = 2;
		}
		GUI.EndGroup();
		l += boostx+bx/64;
		var fcoinsx = Screen.width*fcoins.width/864;
		var fcoinsy = fcoinsx*fcoins.height/fcoins.width;
		GUI.BeginGroup(new Rect(bx/32+l, Screen.height/2-bx/64+by/2, fcoinsx, fcoinsy));
		GUI.DrawTexture(new Rect(0, 0, fcoinsx, fcoinsy), fcoins);
		GUI.skin.label.normal.textColor = new Color32(6, 77, 111, 255);
		GUI.Label(new Rect(0, fcoinsy/2+2, fcoinsx, fcoinsy/2), txts[4]);
		GUI.skin.label.normal.textColor = Color.white;
		GUI.Label(new Rect(2, fcoinsy/2, fcoinsx, fcoinsy/2), txts[4]);
		if (GUI.Button(new Rect(0, 0, fcoinsx, fcoinsy), " ")) {
			SendMessage("PlaySo",0);
			sho = 1;
			shose = 1;
			boid = 4;
		}
		GUI.EndGroup();
		l += fcoinsx+bx/64;
		var storex = Screen.width*store.width/864;
		var storey = storex*store.height/store.width;
		GUI.BeginGroup(new Rect(bx/32+l, Screen.height/2-bx/64+by/2, storex, storey));
		GUI.DrawTexture(new Rect(0, 0, storex, storey), store);
		GUI.skin.label.normal.textColor = new Color32(6, 77, 111, 255);
		GUI.Label(new Rect(0, storey/2+2, storex, storey/2), txts[5]);
		GUI.skin.label.normal.textColor = Color.white;
		GUI.Label(new Rect(2, storey/2, storex, storey/2), txts[5]);
		if (GUI.Button(new Rect(0, 0, storex, storey), " ")) {
		}
		GUI.EndGroup();
		GUI.EndGroup();
	}
	private void SetPros () {
		prices = new string[7];
		prices[0] = "0,99 $";
		prices[1] = "1,99 $";
		prices[2] = "4,99 $";
		prices[3] = "8,99 $";
		prices[4] = "0,99 $";
		prices[5] = "1,99 $";
		prices[6] = "4,99 $";
	}
	/// <summary>
	/// Maps ids 0 to 6 onto the messages BCGetProduct1 to BCGetProduct7; any other id sends
	/// nothing.
	/// </summary>
	private void SetAction (int id) {
		if (id==0) {
			SendMessage("BCGetProduct1");
		} else if (id==1) {
			SendMessage("BCGetProduct2");
		} else if (id==2) {
			SendMessage("BCGetProduct3");
		} else if (id==3) {
			SendMessage("BCGetProduct4");
		} else if (id==4) {
			SendMessage("BCGetProduct5");
		} else if (id==5) {
			SendMessage("BCGetProduct6");
		} else if (id==6) {
			SendMessage("BCGetProduct7");
		}
	}
	private void SetFonts () {
		// Font sizes step by screen width: above 1000 uses the largest set, 701 to 1000 the middle
		// one, and 800 gets 52/40/32/28.
		if (Screen.width>1000) {
			fnt40 = 64;
			fnt28 = 56;
			fnt24 = 44;
			fnt18 = 36;
		} else if (Screen.width>700) {
			fnt40 = 52;
			fnt28 = 40;
			fnt24 = 32;
			fnt18 = 28;
		} else {
			fnt40 = 36;
			fnt28 = 24;
			fnt24 = 18;
			fnt18 = 14;
		}
		// Called here so SetLanguage, and through it SetAnim, run during Start after the font
		// sizes exist.
		SetLanguage();
	}
	/// <summary>
	/// Runs the outward slide to completion in one call, leaving sho at least half the screen
	/// height and shy at the last speed. Update then plays it back as the slide-in. With height
	/// 400: speeds 8 to 56 sum to 224, the first total at or above 200.
	/// </summary>
	private void SetAnim () {
		var k = false;
		while (!k) {
			shy += 8;
			sho += shy;
			if (sho>=Screen.height/2) {
				k = true;
			}
		}
	}
	private void SetLanguage () {
		// Only indexes 0, 2, 3, 4 and 5 of txts are filled in any branch; OnGUI reads 0, 3, 4 and
		// 5. names and text fill all seven entries, one per product row.
		txts = new string[7];
		names = new string[7];
		text = new string[7];
		// Values 1 to 8 pick a language, and any other value, including the 0 returned for a
		// missing key, falls through to the default branch.
		var lan = PlayerPrefs.GetInt("lan");
		if (lan==1) {
			txts[0] = "Yükselt";
			txts[2] = "Al";
			txts[3] = "Ana Menü";
			txts[4] = "Ücretsiz";
			txts[5] = "Dükkan";
			names[0] = "Altın Kutusu";
			names[1] = "Altın Çantası";
			names[2] = "Altın Çuvalı";
			names[3] = "Altın Yığını";
			names[4] = "Pizza Paketi";
			names[5] = "Pizza Yığını";
			names[6] = "Pizza Küfesi";
			text[0] = "7500 Altın";
			text[1] = "25000 Altın";
			text[2] = "250000 Altın";
			text[3] = "1000000 Altın";
			text[4] = "50 Pizza dilimi";
			text[5] = "500 Pizza dilimi";
			text[6] = "5000 Pizza dilimi";
		} else if (lan==2) {
			txts[0] = "Boosts";
			txts[2] = "Buy";
			txts[3] = "Zuhause";
			txts[4] = "Kostenlos";
			txts[5] = "Speicher";
			names[0] = "Box of Coins";
			names[1] = "Bag of Coins";
			names[2] = "Sack of Coins";
			names[3] = "Mound of Coins";
			names[4] = "Packet of Pizza";
			names[5] = "Heap of Pizza";
			names[6] = "Crate of Pizza";
			text[0] = "7500 Coins";
			text[1] = "25000 Coins";
			text[2] = "250000 Coins";
			text[3] = "1000000 Coins";
			text[4] = "50 Pizza pieces";
			text[5] = "500 Pizza pieces";
			text[6] = "5000 Pizza pieces";
		} else if (lan==3) {
			txts[0] = "Aumenta";
			txts[2] = "Buy";
			txts[3] = "Casa";
			txts[4] = "Libre";
			txts[5] = "Tienda";
			names[0] = "Box of Coins";
			names[1] = "Bag of Coins";
			names[2] = "Sack of Coins";
			names[3] = "Mound of Coins";
			names[4] = "Packet of Pizza";
			names[5] = "Heap of Pizza";
			names[6] = "Crate of Pizza";
			text[0] = "7500 Coins";
			text[1] = "25000 Coins";
			text[2] = "250000 Coins";
			text[3] = "1000000 Coins";
			text[4] = "50 Pizza pieces";
			text[5] = "500 Pizza pieces";
			text[6] = "5000 Pizza pieces";
		} else if (lan==4) {
			txts[0] = "Aumenta";
			txts[2] = "Buy";
			txts[3] = "Casa";
			txts[4] = "Libero";
			txts[5] = "Negozio";
			names[0] = "Box of Coins";
			names[1] = "Bag of Coins";
			names[2] = "Sack of Coins";
			names[3] = "Mound of Coins";
			names[4] = "Packet of Pizza";
			names[5] = "Heap of Pizza";
			names[6] = "Crate of Pizza";
			text[0] = "7500 Coins";
			text[1] = "25000 Coins";
			text[2] = "250000 Coins";
			text[3] = "1000000 Coins";
			text[4] = "50 Pizza pieces";
			text[5] = "500 Pizza pieces";
			text[6] = "5000 Pizza pieces";
		} else if (lan==5) {
			txts[0] = "повышает";
			txts[2] = "Buy";
			txts[3] = "домой";
			txts[4] = "бесплатно";
			txts[5] = "магазин";
			names[0] = "Box of Coins";
			names[1] = "Bag of Coins";
			names[2] = "Sack of Coins";
			names[3] = "Mound of Coins";
			names[4] = "Packet of Pizza";
			names[5] = "Heap of Pizza";
			names[6] = "Crate of Pizza";
			text[0] = "7500 Coins";
			text[1] = "25000 Coins";
			text[2] = "250000 Coins";
			text[3] = "1000000 Coins";
			text[4] = "50 Pizza pieces";
			text[5] = "500 Pizza pieces";
			text[6] = "5000 Pizza pieces";
		} else if (lan==6) {
			txts[0] = "提升";
			txts[2] = "Buy";
			txts[3] = "家";
			txts[4] = "免费";
			txts[5] = "商店";
			names[0] = "Box of Coins";
			names[1] = "Bag of Coins";
			names[2] = "Sack of Coins";
			names[3] = "Mound of Coins";
			names[4] = "Packet of Pizza";
			names[5] = "Heap of Pizza";
			names[6] = "Crate of Pizza";
			text[0] = "7500 Coins";
			text[1] = "25000 Coins";
			text[2] = "250000 Coins";
			text[3] = "1000000 Coins";
			text[4] = "50 Pizza pieces";
			text[5] = "500 Pizza pieces";
			text[6] = "5000 Pizza pieces";
		} else if (lan==7) {
			txts[0] = "ブースト";
			txts[2] = "Buy";
			txts[3] = "ホーム";
			txts[4] = "無料で";
			txts[5] = "店";
			names[0] = "Box of Coins";
			names[1] = "Bag of Coins";
			names[2] = "Sack of Coins";
			names[3] = "Mound of Coins";
			names[4] = "Packet of Pizza";
			names[5] = "Heap of Pizza";
			names[6] = "Crate of Pizza";
			text[0] = "7500 Coins";
			text[1] = "25000 Coins";
			text[2] = "250000 Coins";
			text[3] = "1000000 Coins";
			text[4] = "50 Pizza pieces";
			text[5] = "500 Pizza pieces";
			text[6] = "5000 Pizza pieces";
		} else if (lan==8) {
			txts[0] = "부스트";
			txts[2] = "Buy";
			txts[3] = "홈";
			txts[4] = "무료";
			txts[5] = "상점";
			names[0] = "Box of Coins";
			names[1] = "Bag of Coins";
			names[2] = "Sack of Coins";
			names[3] = "Mound of Coins";
			names[4] = "Packet of Pizza";
			names[5] = "Heap of Pizza";
			names[6] = "Crate of Pizza";
			text[0] = "7500 Coins";
			text[1] = "25000 Coins";
			text[2] = "250000 Coins";
			text[3] = "1000000 Coins";
			text[4] = "50 Pizza pieces";
			text[5] = "500 Pizza pieces";
			text[6] = "5000 Pizza pieces";
		} else {
			txts[0] = "Boosts";
			txts[2] = "Buy";
			txts[3] = "Home";
			txts[4] = "Free Coins";
			txts[5] = "Store";
			names[0] = "Box of Coins";
			names[1] = "Bag of Coins";
			names[2] = "Sack of Coins";
			names[3] = "Mound of Coins";
			names[4] = "Packet of Pizza";
			names[5] = "Heap of Pizza";
			names[6] = "Crate of Pizza";
			text[0] = "7500 Coins";
			text[1] = "25000 Coins";
			text[2] = "250000 Coins";
			text[3] = "1000000 Coins";
			text[4] = "50 Pizza pieces";
			text[5] = "500 Pizza pieces";
			text[6] = "5000 Pizza pieces";
		}
		// Only language 1 loads the calibri font; every other setting loads fonts/fnt.
		if (lan==1) {
			fnt = (Font)Resources.Load("fonts/calibri");
		} else {
			fnt = (Font)Resources.Load("fonts/fnt");
		}
		// Must run last so the slide-in starts from a fully built screen on the first frame.
		SetAnim();
	}
}
