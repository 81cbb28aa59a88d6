/*
 * Runs a boost upgrade screen in Unity's immediate-mode GUI. Five boosts are listed, each with a
 * five-step level bar, and tapping a row spends stored gold to raise that boost's level. Awake
 * reads the gold total, then Start loads textures and chains SetPros, SetStates, SetFonts,
 * SetLanguage and SetAnim, which together fill every array OnGUI reads. Levels, gold, language and
 * per-boost power values are all read from and written to PlayerPrefs. Update drives touch
 * scrolling of the list with inertia and spring-back, plus a slide animation that the list and the
 * bottom button bar share through sho, shy and shose.
 */
using UnityEngine;
using System;

[Serializable]
public class Boosts : MonoBehaviour
{

	private Texture2D bg;
	private Texture2D zemin;
	private Texture2D cap;

	private Texture2D[] icons;

	private Texture2D uleft;
	private Texture2D umid;
	private Texture2D uright;
	private Texture2D greenbar;
	private Texture2D yellow;
	private Texture2D gold;
	private Texture2D garea;

	private Texture2D home;
	private Texture2D boosts;
	private Texture2D fcoins;
	private Texture2D store;

	private Font fnt;

	/// <summary>
	/// ystates holds each boost's purchased level, from 0 to 5. prices is indexed by that level, so
	/// a row at level 5 shows no price.
	/// </summary>
	private int[] ystates;
	private int[] prices;
	private string[] names;

	private int gbx;
	/// <summary>
	/// finger records the last touch phase seen: 0 for began, 1 for moved, 2 for ended or
	/// cancelled. Only 2 turns on spring-back in Update.
	/// </summary>
	private int finger;
	private int gcnt;
	/// <summary>
	/// hory is the list's vertical scroll offset in pixels and is added to every row's y. accy is
	/// its pending motion, kept at eight times pixel scale so integer division can decay it
	/// gradually.
	/// </summary>
	private int hory;
	private int accy;
	/// <summary>
	/// sho is the slide offset: the list is drawn shifted up by it and the bottom bar shifted down
	/// by it. shy is its per-frame speed, and shose picks the direction (0 unwinds toward zero, 1
	/// slides out).
	/// </summary>
	private int shose;
	private int sho;
	private int shy;
	private int fnt40;
	private int fnt28;
	private int fnt24;
	private int fnt18;
	/// <summary>
	/// boid is the value sent with "SetScript" once a slide-out passes its threshold. The Free
	/// Coins button sets it to 1 and the Store button sets it to 3.
	/// </summary>
	private int boid;
	private string[] txts;

	public virtual void Start ()
	{
		bg      = Resources.Load("textures/select/bg",typeof(Texture2D))                                                           as Texture2D;
		zemin   = Resources.Load("textures/store/zemin",typeof(Texture2D))                          as Texture2D;
		cap     = Resources.Load("textures/opps/upred",typeof(Texture2D))                           as Texture2D;

		uleft   = Resources.Load("textures/store/uleft",typeof(Texture2D))                          as Texture2D;
		umid    = Resources.Load("textures/store/umiddle",typeof(Texture2D))                        as Texture2D;
		uright  = Resources.Load("textures/store/uright",typeof(Texture2D))                          as Texture2D;
		greenbar= Resources.Load("textures/store/greenbar",typeof(Texture2D))                          as Texture2D;
		yellow  = Resources.Load("textures/store/yellow",typeof(Texture2D))                          as Texture2D;
		gold    = Resources.Load("textures/store/gold",typeof(Texture2D))                          as Texture2D;
		garea   = Resources.Load("textures/select/gold",typeof(Texture2D))                          as Texture2D;

		home    = Resources.Load("textures/opps/home",typeof(Texture2D))                          as Texture2D;
		boosts  = Resources.Load("textures/store/boosts",typeof(Texture2D))                          as Texture2D;
		fcoins  = Resources.Load("textures/store/fcoins",typeof(Texture2D))                          as Texture2D;
		store   = Resources.Load("textures/store/store",typeof(Texture2D))                          as Texture2D;


		icons= new Texture2D[5];
		icons[0] = Resources.Load("textures/store/boost0",typeof(Texture2D))                                                           as Texture2D;
		icons[1] = Resources.Load("textures/store/boost1",typeof(Texture2D))                                                           as Texture2D;
		icons[2] = Resources.Load("textures/store/boost2",typeof(Texture2D))                                                           as Texture2D;
		icons[3] = Resources.Load("textures/store/boost3",typeof(Texture2D))                                                           as Texture2D;
		icons[4] = Resources.Load("textures/store/boost4",typeof(Texture2D))                                                           as Texture2D;

		// gbx is the x inside a row just past the margin gh/64, the icon, the left cap and the
		// four middle bar segments, which is where the Buy label starts. It needs zemin, icons[0],
		// uleft and umid already loaded.
		gbx     = Screen.width*zemin.width/864/64+Screen.width*icons[0].width/864+Screen.width*uleft.width/864+4*(Screen.width*umid.width/864);

		// Both calls must finish before the first OnGUI. SetPros fills prices and, through
		// SetStates, ystates; SetFonts fills the font sizes, txts, names and fnt.
		SetPros();
		SetFonts();
	}

	public virtual void Awake ()
	{
		// Awake runs before Start, so gcnt is set for the first drawn frame. SetAction later keeps
		// it in step with the stored "gold".
		SendMessage("PlaySo",2);
		gcnt    = PlayerPrefs.GetInt("gold");
	}

	public virtual void Update ()
	{
	        // While shose is 0, each frame undoes one step of SetAnim in reverse. Subtracting shy
	        // and then lowering it by 8 removes exactly the sum SetAnim added, so sho lands back
	        // on 0 when shy reaches 0.
	        if (shose==0 && shy>0) {
                    sho -= shy;
                    shy -= 8;
                }
                else if (shose==1) {
                    // After a Free Coins or Store tap, sho grows faster each frame because shy
                    // rises by 8 per frame. Once sho reaches a quarter of the screen height,
                    // "SetScript" is sent with boid.
                    shy += 8;
                    sho += shy;
                    if (sho >= Screen.height/4) SendMessage("SetScript",boid);
                }


					Touch[] tcs = Input.touches;
					int i = 0;
					int len = tcs.Length;
					while (i < len ) {
							Touch tc = tcs[i];
       		        // A new touch cancels leftover motion, so the list stops under the finger.
       		        if (tc.phase == TouchPhase.Began) {
       		            	finger = 0;
       		            	accy = 0;
       		        }
       		        if (tc.phase == TouchPhase.Moved) {
                  	// deltaPosition.y is the finger's move since the last frame. It is stored
                  	// times 8 so the decay below can take eighths without losing it to integer
                  	// division.
                  	int dy = (int)tc.deltaPosition.y;
       		            accy +=dy*8;
       		            finger = 1;
       		        }

       		        if (tc.phase == TouchPhase.Ended || tc.phase == TouchPhase.Canceled) {
       		            finger = 2;
       		        }
				i+=1;
				}
				// Each frame the list moves by an eighth of the pending motion and keeps seven
				// eighths: accy 80 moves hory by 10 and leaves 70. Below 8, accy/8 is 0, so values
				// 4 to 7 step by quarters instead, and anything under 4 is zeroed to stop the
				// drift.
				if (Mathf.Abs(accy) > 0) {
				hory-=accy/8;
				accy -=accy/8;
				if (Mathf.Abs(accy) < 8 && Mathf.Abs(accy) > 3) {
					hory-=accy/4;
					accy -=accy/4;
				}
				else if (Mathf.Abs(accy) < 4) accy = 0;

				}

			      // After release, overscroll becomes pending motion back toward the bound. With a
			      // height of 800, hory -260 gives accy -60, which pulls hory up toward -200. This
			      // is recomputed every frame while finger stays 2.
			      if (finger == 2) {
			      if (hory < -Screen.height/4) accy = hory + Screen.height/4;
			      else if (hory > Screen.height/32) accy = hory - Screen.height/32;
	      }
	      // A hard clamp keeps hory between minus half and plus a quarter of the screen height,
	      // whatever the momentum.
	      if (hory > Screen.height/4) hory = Screen.height/4;
	      else if (hory < -Screen.height/2) hory = -Screen.height/2;
	}

	public virtual void OnGUI ()
	{
		// Clearing the button backgrounds makes every GUI.Button an invisible hit area over the
		// textures drawn beneath it.
		GUI.skin.button.normal.background 	= null;
		GUI.skin.button.active.background 	= null;
  		GUI.skin.button.hover.background 	= null;

  		GUI.skin.label.font			    	= fnt;

		GUI.DrawTexture (new Rect(0, 0, Screen.width, Screen.height),bg);

  		GUI.BeginGroup(new Rect(0,(-sho),Screen.width,Screen.height));
		// Each texture is sized at Screen.width/864 of its pixel width, with its height derived to
		// keep the aspect ratio. gh and gv, the main panel's size, anchor most other positions.
		int gh      = Screen.width*zemin.width/864;
		int gv      = gh*zemin.height/zemin.width;

		int gah     = Screen.width*garea.width/768;
		int gav     = gah*garea.height/garea.width;

		GUI.skin.label.fontSize 		= fnt24;
		GUI.skin.label.alignment 		= TextAnchor.MiddleCenter;
		GUI.BeginGroup(new Rect(Screen.width/2-gah/2,Screen.height/2-gv/2-gv/32-gh/32-gav,gah,gav));
		GUI.DrawTexture (new Rect(0, 0, gah, gav),garea);

		// Each label is drawn twice, first in dark blue offset by 2 pixels and then in its main
		// colour, which gives a drop shadow.
		GUI.skin.label.normal.textColor 	= new Color32(6,77,111,255);
		GUI.Label (new Rect(-(gah/24),gav/32+2,gah,gav), string.Empty+gcnt);
		GUI.skin.label.normal.textColor 	= Color.white;
		GUI.Label (new Rect(-(gah/24)+2,gav/32,gah,gav), string.Empty+gcnt);
		GUI.EndGroup();

		GUI.skin.label.fontSize 		= fnt40;
		GUI.BeginGroup(new Rect(Screen.width/2-gh/2,Screen.height/2-gv/2-gv/32,gh,gv));
		GUI.DrawTexture (new Rect(0, 0, gh, gv),zemin);

		int vh      = Screen.width*cap.width/864;
		int vv      = vh*cap.height/cap.width;

		GUI.DrawTexture (new Rect(gh/2-vh/2, gv/64, vh, vv),cap);

		GUI.skin.label.normal.textColor 	= new Color32(6,77,111,255);
		GUI.Label (new Rect(gh/2-vh/2,2,vh,vv), txts[0]);
		GUI.skin.label.normal.textColor 	= Color.white;
		GUI.Label (new Rect(gh/2-vh/2+2,0,vh,vv), txts[0]);
		GUI.skin.label.normal.textColor 	= new Color32(6,77,111,255);
		GUI.Label (new Rect(gh/2-vh/2,vv-vv/8+2,vh,vv), txts[1]);
		GUI.skin.label.normal.textColor 	= Color.white;
		GUI.Label (new Rect(gh/2-vh/2+2,vv-vv/8,vh,vv), txts[1]);


		vh      = Screen.width*icons[0].width/864;
		vv      = vh*icons[0].height/icons[0].width;

		GUI.skin.label.fontSize 		= fnt28;
		// The row group starts below the panel header and clips to the panel, so rows scrolled by
		// hory disappear at its edges.
		GUI.BeginGroup(new Rect(0,gv/4+gv/64,gh,gv-gv/4-gv/32));

	        for (int i = 0; i < 5; i++) {

		GUI.skin.label.alignment= TextAnchor.MiddleCenter;
	        // Rows are stacked with a gap of gh/16 and shifted by hory.
	        GUI.BeginGroup(new Rect(gh/32,i*(vv+gh/16)+hory,gh,vv));
		GUI.DrawTexture (new Rect(gh/64,0, vh, vv),icons[i]);

		int gw = Screen.width*uleft.width/864;
		int gx = gw*uleft.height/uleft.width;
		GUI.DrawTexture (new Rect(gh/64+vh,vv/2-vv/32, gw, gx),uleft);

		gw = Screen.width*umid.width/864;
		gx = gw*umid.height/umid.width;


		int xind = gh/64+vh+Screen.width*uleft.width/864;

		// The bar fills one slot per level. A level above 0 paints the slot left of the first
		// middle segment, and a level above ss+1 paints segment ss. So level 3 fills the left slot
		// plus segments 0 and 1, and level 5 fills every slot.
		if (ystates[i] > 0) GUI.DrawTexture (new Rect(xind-gw,vv/2-vv/32, gw, gx),yellow);
		for (int ss = 0; ss < 4; ss++) {
			GUI.DrawTexture (new Rect(xind+ss*gw,vv/2-vv/32, gw, gx),umid);
			if (ystates[i] > ss+1)GUI.DrawTexture (new Rect(xind+ss*gw,vv/2-vv/32, gw, gx),yellow);


		}
		gw = Screen.width*uright.width/864;
		gx = gw*uright.height/uright.width;
		GUI.DrawTexture (new Rect(xind+4*gw-(gw/8*5),vv/2-vv/32, gw, gx),uright);
		int hcw = Screen.width*greenbar.width/864;
		int hcx = hcw*greenbar.height/greenbar.width;
		GUI.DrawTexture (new Rect(xind+4*gw-(gw/8*5),vv/2+vv/48, hcw, hcx),greenbar);
		GUI.skin.label.normal.textColor 	= new Color32(6,77,111,255);
		GUI.Label (new Rect(gbx+(hcw/16),vv/2+2,hcw,hcx), txts[2]);
		GUI.skin.label.normal.textColor 	= Color.white;
		GUI.Label (new Rect(gbx+(hcw/16)+2,vv/2,hcw,hcx), txts[2]);
		GUI.skin.label.alignment= TextAnchor.LowerLeft;
		GUI.skin.label.normal.textColor 	= new Color32(6,77,111,255);
		GUI.Label (new Rect(gh/32+vh+vh/16,2,gh,vv/2), names[i]);
		GUI.skin.label.normal.textColor 	= new Color32(255,216,0,255);
		GUI.Label (new Rect(gh/32+vh+vh/16+2,0,gh,vv/2), names[i]);

		// The price shown is for the next level, prices[ystates[i]]. It is drawn only while a next
		// level exists.
		if (ystates[i] < 5) {
			GUI.skin.label.alignment= TextAnchor.LowerRight;
			GUI.skin.label.normal.textColor 	= new Color32(6,77,111,255);
			GUI.Label (new Rect(gh-gh/2-gh/8-gh/24,2,gh/2,vv/2), string.Empty+prices[ystates[i]]);
			GUI.skin.label.normal.textColor 	= Color.white;
			GUI.Label (new Rect(gh-gh/2-gh/8-gh/24+2,0,gh/2,vv/2), string.Empty+prices[ystates[i]]);

			hcw = Screen.width*gold.width/864;
			hcx = hcw*gold.height/gold.width;
			GUI.BeginGroup(new Rect(gh-gh/8-gh/24, 0, hcw, vv/2));
			GUI.DrawTexture (new Rect(0, vv/2-hcx, hcw, hcx),gold);
			GUI.EndGroup();

		}

		// The invisible button covers the right end of the bar, where the greenbar and the Buy
		// label sit. A tap attempts a purchase for row i.
		if (GUI.Button (new Rect(xind+4*gw-gw/2,0, gw*2, vv), string.Empty)) SetAction(i);

        	GUI.EndGroup();
    	}

	// These close, in order, the row list, the panel and the outer group shifted by -sho. Each
	// row's own group was already closed inside the loop.
	GUI.EndGroup();
	GUI.EndGroup();
	GUI.EndGroup();

	// The bottom bar is shifted down by sho, the opposite of the list, so the two move apart
	// during a slide.
	GUI.BeginGroup(new Rect(0,sho,Screen.width,Screen.height));
	vh      = Screen.width*home.width/864;
	vv      = vh*home.height/home.width;
	GUI.skin.label.alignment= TextAnchor.MiddleCenter;
	GUI.skin.label.fontSize 		= fnt24;

	// Buttons run left to right from gh/16. Each one is placed after the previous one's width plus
	// a gap of gh/64, with the running offset kept in pox.
	GUI.BeginGroup(new Rect(gh/16,Screen.height/2-gh/64+gv/2,vh,vv));
	GUI.DrawTexture (new Rect(0, 0, vh, vv),home);
	GUI.skin.label.normal.textColor 	= new Color32(6,77,111,255);
	GUI.Label (new Rect(0,vv/2+2,vh,vv/2), txts[3]);
	GUI.skin.label.normal.textColor 	= Color.white;
	GUI.Label (new Rect(2,vv/2,vh,vv/2), txts[3]);

	// Home swaps in the pressed texture, plays sound 0, stores "niadd" as 1 and loads the
	// MainScreen scene.
	if (GUI.Button (new Rect(0,0, vh, vv)," ")) {
	home    = Resources.Load("textures/opps/homef",typeof(Texture2D)) as Texture2D;
	SendMessage("PlaySo",0);

        PlayerPrefs.SetInt("niadd",1);
	Application.LoadLevel("MainScreen");
	}
	GUI.EndGroup();

	int pox = vh+gh/64;

	vh      = Screen.width*boosts.width/864;
	vv      = vh*boosts.height/boosts.width;
	GUI.BeginGroup(new Rect(gh/16+pox,Screen.height/2-gh/64+gv/2,vh,vv));
	GUI.DrawTexture (new Rect(0, 0, vh, vv),boosts);
	GUI.skin.label.normal.textColor 	= new Color32(6,77,111,255);
	GUI.Label (new Rect(0,vv/2+2,vh,vv/2), txts[0]);
	GUI.skin.label.normal.textColor 	= Color.white;
	GUI.Label (new Rect(2,vv/2,vh,vv/2), txts[0]);

	if (GUI.Button (new Rect(0,0, vh, vv)," ")) {}
	GUI.EndGroup();

	pox     += vh+gh/64;

	vh      = Screen.width*fcoins.width/864;
	vv      = vh*fcoins.height/fcoins.width;

	GUI.BeginGroup(new Rect(gh/16+pox,Screen.height/2-gh/64+gv/2,vh,vv));
	GUI.DrawTexture (new Rect(0, 0, vh, vv),fcoins);
	GUI.skin.label.normal.textColor 	= new Color32(6,77,111,255);
	GUI.Label (new Rect(0,vv/2+2,vh,vv/2), txts[4]);
	GUI.skin.label.normal.textColor 	= Color.white;
	GUI.Label (new Rect(2,vv/2,vh,vv/2), txts[4]);
	// Starts the slide-out by setting sho nonzero and shose to 1, so Update begins accelerating
	// it. boid chooses what SetScript receives.
	if (GUI.Button (new Rect(0,0, vh, vv)," ")){

	  SendMessage("PlaySo",0);
                    sho=1;
                    shose=1;
                    boid=1;
	}
	GUI.EndGroup();

	pox     += vh+gh/64;

	vh      = Screen.width*store.width/864;
	vv      = vh*store.height/store.width;

	GUI.BeginGroup(new Rect(gh/16+pox,Screen.height/2-gh/64+gv/2,vh,vv));
	GUI.DrawTexture (new Rect(0, 0, vh, vv),store);
	GUI.skin.label.normal.textColor 	= new Color32(6,77,111,255);
	GUI.Label (new Rect(0,vv/2+2,vh,vv/2), txts[5]);
	GUI.skin.label.normal.textColor 	= Color.white;
	GUI.Label (new Rect(2,vv/2,vh,vv/2), txts[5]);
	if (GUI.Button (new Rect(0,0, vh, vv)," ")) {
	  SendMessage("PlaySo",0);
                    sho=1;
                    shose=1;
                    boid=3;
        }
	GUI.EndGroup();

	GUI.EndGroup();


	}

	private void SetStates ()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so a boost never bought starts at level
		// 0.
		ystates = new int[5];
		ystates[0] = PlayerPrefs.GetInt("boost0");
        ystates[1] = PlayerPrefs.GetInt("boost1");
        ystates[2] = PlayerPrefs.GetInt("boost2");
        ystates[3] = PlayerPrefs.GetInt("boost3");
        ystates[4] = PlayerPrefs.GetInt("boost4");
	}

	private void SetPros ()
	{
		prices = new int[5];
		prices[0] = 500;
		prices[1] = 2500;
		prices[2] = 10000;
		prices[3] = 40000;
		prices[4] = 100000;
		SetStates();
	}

	/// <summary>
	/// Reads gold from PlayerPrefs rather than from gcnt. A purchase needs a level of at most 4,
	/// which keeps the prices index in range, and enough gold. For example, at level 1 with 3000
	/// gold, 2500 is spent and 500 remains; the level becomes 2 and "boost"+id is saved as 2. Sound
	/// 1 then plays and SetPower runs. If either check fails, nothing changes.
	/// </summary>
	private void SetAction (int id)
	{
		int con = PlayerPrefs.GetInt("gold");
		if (ystates[id]<=4 && con-prices[ystates[id]] >= 0) {
			con -= prices[ystates[id]];
			PlayerPrefs.SetInt("gold",con);
			ystates[id] = ystates[id]+1;
			gcnt   		= con;
			PlayerPrefs.SetInt("boost"+id,ystates[id]);
			SendMessage("PlaySo",1);
			SetPower(id);
		}
	}

	/// <summary>
	/// Adds 128 to the stored value under "e" followed by id+1, so boost 0 updates "e1". A missing
	/// key starts from 0.
	/// </summary>
	private void SetPower (int id)
	{
		int pow = 0;
		string key = "e"+(id+1);
		pow     = PlayerPrefs.GetInt(key);
		pow     += 128;
		PlayerPrefs.SetInt(key,pow);
	}

	private void SetFonts ()
	{
		// Font sizes come from three screen-width tiers: above 1000, above 700, and the rest.
		if (Screen.width > 1000) {
			fnt40 = 64;
			fnt28 = 56;
			fnt24 = 44;
			fnt18 = 36;
		}
		else if (Screen.width > 700) {
			fnt40 = 52;
			fnt28 = 40;
			fnt24 = 32;
			fnt18 = 28;
		}
		else {
			fnt40 = 36;
			fnt28 = 24;
			fnt24 = 18;
			fnt18 = 14;
		}
		SetLanguage();
	}

	/// <summary>
	/// Runs to completion within one call. shy grows by 8 per step and sho grows by shy until sho
	/// reaches a quarter of the screen height. With a height of 800, shy ends at 56 and sho at 224,
	/// which Update then unwinds frame by frame as the opening slide.
	/// </summary>
	private void SetAnim ()
	{
		while (true) {
                    shy += 8;
                    sho += shy;
                    if (sho >= Screen.height/4) break;
                }

	}

	/// <summary>
	/// Picks labels and boost names by the stored "lan" value. Values without a case, including the
	/// 0 returned when the key is unset, fall to the default case. txts 0 is the title and the
	/// Boosts tab, 1 the subtitle, 2 the buy label, 3 home, 4 free coins and 5 store.
	/// </summary>
	private void SetLanguage ()
	{
		txts        = new string[7];
		names       = new string[5];
	int lang = PlayerPrefs.GetInt("lan");
	switch (lang) {
	case 1:
	txts[0] = "Yükselt";
	txts[1] = "Geliştir";
	txts[2] = "Al";
	txts[3] = "Ana Menü";
	txts[4] = "Bedava";
	txts[5] = "Dükkan";

	names[0] = "Mıknatıs";
	names[1] = "Kalkan";
	names[2] = "Zaman Kazandırıcı";
	names[3] = "Skor Çarpanı";
	names[4] = "Altın Çarpanı";

	break;
	case 2:

	txts[0] = "Boosts";
	txts[1] = "Upgrade";
	txts[2] = "Buy";
	txts[3] = "Zuhause";
	txts[4] = "Kostenlos";
	txts[5] = "Speicher";

	names[0] = "Coin Magnet";
	names[1] = "Shield";
	names[2] = "Time Booster";
	names[3] = "Score Factor";
	names[4] = "Gold Factor";

	break;
	case 3:

	txts[0] = "Aumenta";
	txts[1] = "Actualización";
	txts[2] = "Buy";
	txts[3] = "Casa";
	txts[4] = "Libre";
	txts[5] = "Tienda";

	names[0] = "Coin Magnet";
	names[1] = "Shield";
	names[2] = "Time Booster";
	names[3] = "Score Factor";
	names[4] = "Gold Factor";

	break;
	case 4:

	txts[0] = "Aumenta";
	txts[1] = "Aggiornamento";
	txts[2] = "Buy";
	txts[3] = "Casa";
	txts[4] = "Libero";
	txts[5] = "Negozio";

	names[0] = "Coin Magnet";
	names[1] = "Shield";
	names[2] = "Time Booster";
	names[3] = "Score Factor";
	names[4] = "Gold Factor";

	break;
	case 5:

	txts[0] = "повышает";
	txts[1] = "обновление";
	txts[2] = "Buy";
	txts[3] = "домой";
	txts[4] = "бесплатно";
	txts[5] = "магазин";

	names[0] = "Coin Magnet";
	names[1] = "Shield";
	names[2] = "Time Booster";
	names[3] = "Score Factor";
	names[4] = "Gold Factor";

	break;
	case 6:

	txts[0] = "提升";
	txts[1] = "升级";
	txts[2] = "Buy";
	txts[3] = "家";
	txts[4] = "免费";
	txts[5] = "商店";

	names[0] = "Coin Magnet";
	names[1] = "Shield";
	names[2] = "Time Booster";
	names[3] = "Score Factor";
	names[4] = "Gold Factor";

	break;

	case 7:

	txts[0] = "ブースト";
	txts[1] = "アップグレード";
	txts[2] = "Buy";
	txts[3] = "ホーム";
	txts[4] = "無料で";
	txts[5] = "店";

	names[0] = "Coin Magnet";
	names[1] = "Shield";
	names[2] = "Time Booster";
	names[3] = "Score Factor";
	names[4] = "Gold Factor";

	break;
	case 8:

	txts[0] = "부스트";
	txts[1] = "업그레이드";
	txts[2] = "Buy";
	txts[3] = "홈";
	txts[4] = "무료";
	txts[5] = "상점";

	names[0] = "Coin Magnet";
	names[1] = "Shield";
	names[2] = "Time Booster";
	names[3] = "Score Factor";
	names[4] = "Gold Factor";

	break;
	default:

	txts[0] = "Boosts";
	txts[1] = "Upgrades";
	txts[2] = "Buy";
	txts[3] = "Home";
	txts[4] = "Free Coins";
	txts[5] = "Store";

	names[0] = "Coin Magnet";
	names[1] = "Shield";
	names[2] = "Time Booster";
	names[3] = "Score Factor";
	names[4] = "Gold Factor";

	break;
	}
	switch (lang) {
	// Only language 1 loads the calibri font; every other value uses fonts/fnt.
	case 1:	fnt  = Resources.Load("fonts/calibri",typeof(Font)) as Font; break;
	default:	fnt  = Resources.Load("fonts/fnt",typeof(Font)) as Font; break;
	}

		// SetAnim ends Start's chain and leaves sho and shy set, so the screen opens with the list
		// sliding down and the bar sliding up into place.
		SetAnim();
	}
}
