/*
 * Runs a scrollable free-coins screen. Awake reads the saved gold and pizza counts, and Start
 * loads textures, picks font sizes and texts, parks the panel off-screen and builds the five offer
 * rows. Update slides the panel in or out, turns touch drags into a decaying scroll with elastic
 * limits, and finishes pending reward rows. OnGUI redraws everything from fields on each call and
 * routes clicks to SetAction or to the bottom buttons. Rows 3 and 4 grant 2000 gold once per saved
 * flag, while Boosts and Store slide the panel out and then send SetScript with boid.
 */
using UnityEngine;

[System.Serializable]

public class FreeCoins : MonoBehaviour
{
	Texture2D bg, zemin, cap; 
	Texture2D[] icons;
	Texture2D ubar, check, gold, garea, pizza, parea, buy, buylock, home, boosts, fcoins, store; 
	Font fnt;

	/// <summary>
	/// Per-row data indexed 0..4 in the same order as icons, names and text; OnGUI always loops
	/// over five rows, so each of these arrays needs five entries.
	/// </summary>
	int[] prices;
	string[] names;
	string[] text;
	/// <summary>
	/// Row state codes read by OnGUI: 1 shows a pizza price, 2 a gold price, 3 a check mark, 4 the
	/// lock over the buy button; every state except 3 and 4 also gets the txts[2] label.
	/// </summary>
	int[] types;
	/// <summary>
	/// Phase of the last touch handled: 0 began, 1 moved, 2 ended or canceled; 2 stays set until
	/// the next touch, so the snap-back check in Update keeps running every frame after release.
	/// </summary>
	int finger; 
	int gcnt;
	int pcnt;
	/// <summary>
	/// Frames left in the reward countdown started by SetAction; it only counts down while likedid
	/// is 4 or 5.
	/// </summary>
	int time;
	/// <summary>
	/// Vertical scroll offset in pixels added to every row's y; Update hard-limits it to the range
	/// from -Screen.height/2 to Screen.height/4.
	/// </summary>
	int hory;
	/// <summary>
	/// Scroll velocity: each moved touch adds six times its y delta, and Update spends an eighth of
	/// it per frame on hory.
	/// </summary>
	int accy;
	/// <summary>
	/// shose picks the slide direction (0 in, 1 out), sho is how far the panel is pushed up and the
	/// bottom bar down, and shy is the per-frame step, changed by 8 each frame.
	/// </summary>
	int shose;
	int sho;
	int shy;
	/// <summary>
	/// 4 or 5 while row 3 or row 4 waits to show its check mark, 0 otherwise.
	/// </summary>
	int likedid;
	
	int fnt40, fnt28, fnt24, fnt18;
	
	/// <summary>
	/// Value sent with SetScript when the slide-out finishes: 0 from Boosts, 5 from Store.
	/// </summary>
	int boid;
	
	/// <summary>
	/// Labels filled by SetLanguage: 0 Boosts button, 2 row action, 3 Home, 4 panel title and the
	/// third bottom button, 5 Store.
	/// </summary>
	string[] txts;
	
	void Start () 
	{
		bg = (Texture2D)Resources.Load("textures/select/bg");
	    zemin = (Texture2D)Resources.Load("textures/store/zemin");
	    cap = (Texture2D)Resources.Load("textures/opps/upred");
		ubar = (Texture2D)Resources.Load("textures/store/ubar");
		check = (Texture2D)Resources.Load("textures/store/check");
		buy = (Texture2D)Resources.Load("textures/store/buy");
		buylock = (Texture2D)Resources.Load("textures/store/lock");
		gold = (Texture2D)Resources.Load("textures/store/gold");
		pizza = (Texture2D)Resources.Load("textures/store/pizza");
		garea  = (Texture2D)Resources.Load("textures/select/gold");
		parea  = (Texture2D)Resources.Load("textures/select/pizza");	
        home = (Texture2D)Resources.Load("textures/opps/home");
        boosts = (Texture2D)Resources.Load("textures/store/boosts");
        fcoins = (Texture2D)Resources.Load("textures/store/fcoins");
        store = (Texture2D)Resources.Load("textures/store/store");
        // SetFonts also runs SetLanguage and SetAnim, so after this line the texts exist and the
        // panel sits off-screen ready to slide in.
        SetFonts();

	    icons = new Texture2D[5];
	    icons[0]  = (Texture2D)Resources.Load("textures/store/c6");
	    icons[1]  = (Texture2D)Resources.Load("textures/store/c5");
    	icons[2]  = (Texture2D)Resources.Load("textures/store/c4");
	    icons[3] = (Texture2D)Resources.Load("textures/store/c0");
	    icons[4] = (Texture2D)Resources.Load("textures/store/c0");

		// Row states are built last; OnGUI reads types[q] for every row.
		SetPros();
	}
	
	/// <summary>
	/// Awake runs before Start, so the counts are ready before the first draw; a missing prefs key
	/// reads as 0.
	/// </summary>
	void Awake()
	{
		SendMessage("PlaySo", 2);
		gcnt = PlayerPrefs.GetInt("gold");
        pcnt = PlayerPrefs.GetInt("pizza");
	}

	void Update ()
	{
        // Slide-in: SetAnim leaves shy at its last step and sho at the sum of all steps, so
        // subtracting shy and then lowering it by 8 each frame undoes those steps in reverse and
        // lands sho exactly on 0 when shy reaches 0. With steps 8, 16, ..., 104 (sho 728) this
        // takes 13 frames.
        if (shose == 0 && shy > 0)
        {
            sho -= shy;
            shy -= 8;
        }
        else if (shose == 1) 
        {
            // Slide-out: the step grows by 8 each frame so the motion accelerates; once sho
            // reaches half the screen height SetScript is sent with boid, and again on each later
            // frame while shose stays 1.
            shy += 8;
            sho += shy;
            if (sho >= Screen.height/2)
            	SendMessage("SetScript", boid);
        }	
		
		// All touches are scanned, so with several fingers the phase of the last one in the list
		// decides finger.
		foreach (Touch touch in Input.touches) 
		{	
			if (touch.phase == TouchPhase.Began) {		
				// A new touch drops any remaining scroll velocity.
				finger = 0;
				accy = 0;			    
			}		
		
		    if (touch.phase == TouchPhase.Moved) 
		    {
				int dy = (int)touch.deltaPosition.y;
				accy += dy*6;
				finger = 1;			    
		    }	
		    
			if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) {		
			    finger = 2;	   
            }			
		}
		// Inertia: accy 80 moves hory by -10 and leaves 70. Integer division makes accy/8 zero
		// once |accy| is below 8, so values 4..7 are drained by quarters instead (7 becomes 6),
		// and anything below 4 is dropped.
		if (Mathf.Abs(accy) > 0) 
		{
			hory -= accy/8;
			accy -= accy/8;
			if (Mathf.Abs(accy) < 8 && Mathf.Abs(accy) > 3)
			{
				hory -= accy/4;
				accy -= accy/4;				
			}
			else if (Mathf.Abs(accy) < 4) 
			{
				accy = 0;
			}				
		}
		// After release, a list scrolled past -Screen.height/8 or Screen.height/32 gets a velocity
		// equal to its overshoot, which the decay above spends on pulling it back next frame. For
		// Screen.height 1280 the bounds are -160 and 40; hory -400 gives accy -240, so hory
		// becomes -370.
		if (finger == 2)
		{
			if (hory < -(Screen.height/8)) 
			{
				accy = hory + Screen.height/8;					
			}
            else if (hory > Screen.height/32) 
            {
				accy = hory - Screen.height/32;                	
            }
		}
		
		// Hard limits, wider than the elastic range above, applied even while the finger is down.
		if (hory > Screen.height/4) 
		{
			hory = Screen.height/4;
		}
		else if (hory < -Screen.height/2) 
		{
			hory = -Screen.height/2;
		}
		
		// When the countdown ends the row switches to the check mark and the shown gold is
		// reloaded from prefs, picking up the 2000 added in SetAction.
		if (likedid == 4)
		{
			time--;
			if (time < 0) 
			{
				types[3] = 3;
				likedid = 0;
				gcnt = PlayerPrefs.GetInt("gold");
			}			
		}
		else if (likedid == 5)
		{
			time--;
			if (time < 0) 
			{
				types[4] = 3;
				likedid = 0;
				gcnt = PlayerPrefs.GetInt("gold");
			}	
		}

				
	}

		
	
	/// <summary>
	/// OnGUI can run several times per frame for layout and repaint events, so it rebuilds every
	/// rectangle from fields each call.
	/// </summary>
	void OnGUI()
	 {
	
		// With backgrounds cleared, every GUI.Button is an invisible hit area over the textures
		// drawn beneath it; these changes apply to the shared skin.
		GUI.skin.button.normal.background = null;
		GUI.skin.button.active.background = null;
		GUI.skin.button.hover.background = null;
		GUI.skin.label.font = fnt;
	    
	    GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), bg);
	    // Shifting this outer group up by sho moves the whole panel with the slide animation; the
	    // bottom bar group is shifted the opposite way.
	    GUI.BeginGroup(new Rect(0,-sho,Screen.width,Screen.height));
	    
	    // Sizes scale a texture's pixel width against a reference screen width of 864 (768 for the
	    // counter boxes) and keep its aspect ratio. On a 1080-wide screen, a 600 by 400 zemin
	    // gives w 750 and h 500.
	    int w = Screen.width*zemin.width/864;
	    int h = w*zemin.height/zemin.width;
	    
	    int w1 = Screen.width*garea.width/768;
	    int h1 = w1*garea.height/garea.width;
	    GUI.skin.label.fontSize = fnt24;
	    GUI.skin.label.alignment = TextAnchor.MiddleCenter;
	    // Gold box on the left above the panel; the pizza box below mirrors it on the right.
	    GUI.BeginGroup(new Rect(h/32,Screen.height/2-h/2-h/32-w/32-h1,w1,h1));
	    GUI.DrawTexture(new Rect(0,0,w1,h1), garea);
	    // Each text is drawn twice, a dark copy offset by 2 pixels and then the colored copy, to
	    // give a drop shadow.
	    GUI.skin.label.normal.textColor = new Color32(6,77,111,255);
	    GUI.Label(new Rect(-(w1/24),h1/32+2,w1, h1), "" + gcnt);	    
	    GUI.skin.label.normal.textColor = Color.white;
	    GUI.Label(new Rect(-(w1/24)+2,h1/32,w1, h1), "" + gcnt);	    
	    GUI.EndGroup();
	    
	    w1 = Screen.width*parea.width/768;
	    h1 = w1*parea.height/parea.width;
	    GUI.BeginGroup(new Rect(Screen.width-h/32-w1,Screen.height/2-h/2-h/32-w/32-h1,w1,h1));
	    GUI.DrawTexture(new Rect(0,0,w1,h1), parea);
	    GUI.skin.label.normal.textColor = new Color32(6,77,111,255);
	    GUI.Label(new Rect(-(w1/24),h1/32+2,w1, h1), "" + pcnt);	    
	    GUI.skin.label.normal.textColor = Color.white;
	    GUI.Label(new Rect(-(w1/24)+2,h1/32,w1, h1), "" + pcnt);	    
	    GUI.EndGroup(); 
	    
	    GUI.skin.label.fontSize = fnt40;
	    
	    GUI.BeginGroup(new Rect(Screen.width/2-w/2,Screen.height/2-h/2-h/32,w, h));
	    GUI.DrawTexture(new Rect(0,0,w,h), zemin);

	    int w2 = Screen.width*cap.width/864;
	    int h2 = w2*cap.height/cap.width;
	    GUI.DrawTexture(new Rect(w/2-w2/2,h/64,w2,h2),cap);
	    
	    GUI.skin.label.normal.textColor = new Color32(6,77,111,255);
	    GUI.Label(new Rect(w/2-w2/2, 2, w2,h2), txts[4]);
 	    GUI.skin.label.normal.textColor = Color.white;
	    GUI.Label(new Rect(w/2-w2/2 + 2, 0, w2,h2), txts[4]);
	    
	    // Row height h2 comes from icons[0] and sets the spacing of all five rows.
	    w2 = Screen.width*icons[0].width/864;
    	h2 = w2*icons[0].height/icons[0].width;

		// Clipping group for the list: rows scrolled outside it are cut off, and each row sits at
		// q*(h2 + w/24) + hory inside it.
		GUI.BeginGroup(new Rect(0,h/5,w,h-h/5-h/64));
	    for (int q = 0; q < 5; q++) 
	    {
	    GUI.skin.label.alignment = TextAnchor.MiddleCenter;
	    GUI.BeginGroup(new Rect(w/32,q*(h2+w/24) + hory,w,h2));
	    GUI.DrawTexture(new Rect(w/64,0, w2, h2),icons[q]);	    
	    
	    int w3 = Screen.width*ubar.width/864;
    	int h3 = w3*ubar.height/ubar.width;
		GUI.DrawTexture(new Rect(w/64 + w2,h2/10, w3, h3), ubar);		
		GUI.DrawTexture(new Rect(w/32 + w2,h2/10, w3, h3), buy);
		
		
	    if (types[q] != 3 && types[q] != 4)
	    {
	    GUI.BeginGroup(new Rect(w/64 + w2 + w3/5*4 - w3/32,h2/8,w3/5,h2/2));
	    GUI.skin.label.fontSize = fnt28;
	    GUI.skin.label.alignment = TextAnchor.LowerCenter;
	    GUI.skin.label.normal.textColor = Color.white;
	    GUI.Label(new Rect(2,0,w3/5,h2/2), txts[2]);	    
	    GUI.EndGroup(); 
	    }
		int w4 = 0;
		int h4 = 0;

	    GUI.skin.label.fontSize = fnt24;
		  
		// Price and icon depend on types[q]; states 2, 3 and 4 are reached only through the
		// greater-than-one test, and 0 or negative states draw nothing here.
		if (types[q] == 1)
		{
	    GUI.BeginGroup(new Rect(w/64 + w2 + w3/5*4 - w3/8,h2/2+h2/16,w3/5,h2/2));
	    GUI.skin.label.alignment = TextAnchor.UpperRight;
	    GUI.skin.label.normal.textColor = Color.white;
	    GUI.Label(new Rect(0,0,w3/5,h2/2), "" + prices[q]);	    
	    GUI.EndGroup(); 

		w4 = Screen.width*pizza.width/960;
		h4 = w4*pizza.height/pizza.width;	    
	    GUI.DrawTexture(new Rect(w/64 + w2 + w3 - w3/8,h2/2+h2/4-h4/2, w4, h4),pizza);
		}
		else if (types[q] > 1)
		if (types[q] == 2)
		{
	    GUI.BeginGroup(new Rect(w/32 + w2 + w3/5*4 - w3/8,h2/2+h2/16 ,w3/4,h2/2));
	    GUI.skin.label.alignment = TextAnchor.UpperRight;
	    GUI.skin.label.normal.textColor = Color.white;
	    GUI.Label(new Rect(0,0,w3/4,h2/2), "" + prices[q]); 
		GUI.EndGroup(); 
   
	    w4 = Screen.width*gold.width/864;
		h4 = w4*gold.height/gold.width;	    
	    GUI.DrawTexture(new Rect(w/32 + w2 + w3 - w3/8 + w4/2,h2/2+h2/4-h4/2, w4, h4), gold);
		}
		else if (types[q] == 3)
		{
		  w4 = Screen.width*check.width/1080;
		  h4 = w4*check.height/check.width;    
	    GUI.DrawTexture(new Rect(w2 + w3 - w4 + w4/8,h2/8, w4, h4), check);		
		}
		else if (types[q] == 4)
		{
		   GUI.DrawTexture(new Rect(w/32 + w2,h2/10, w3, h3), buylock);
		}
		   
		// The click area is the right half of the row; SetAction decides what each row does.
		if (GUI.Button(new Rect(w/2,0,w/2,h2), ""))
		{
		  SetAction(q);
		}
		
		GUI.skin.label.alignment = TextAnchor.LowerLeft;
		GUI.skin.label.fontSize = fnt28;
		GUI.skin.label.normal.textColor = new Color32(6,77,111,255);
	    GUI.Label(new Rect(w/32+w2,h3/5+h3/16+2,w3/5*4, h3/2), names[q]);
	    GUI.skin.label.normal.textColor = new Color32(255,216,0,255);
	    GUI.Label(new Rect(w/32+w2+2,h3/5+h3/16,w3/5*4, h3/2), names[q]);
	    
	    GUI.skin.label.fontSize = fnt18;
	    GUI.skin.label.alignment = TextAnchor.UpperLeft;
	    GUI.skin.label.normal.textColor = new Color32(6,77,111,255);
	    GUI.Label(new Rect(w/32+w2,h3/3*2+2, w3/5*4,h3/2), text[q]);
	    GUI.skin.label.normal.textColor = Color.white;
	    GUI.Label(new Rect(w/32+w2+2,h3/3*2, w3/5*4, h3/2), text[q]);
	    
		GUI.EndGroup();
    	}
	    // Closes the row clipping group, the zemin panel and the outer sliding group, in that
	    // order, matching the three opened above the loop.
	    GUI.EndGroup();
	    GUI.EndGroup(); 
	    GUI.EndGroup(); 
	    
	    GUI.BeginGroup(new Rect(0,sho,Screen.width,Screen.height));
	    w2 = Screen.width*home.width/864;
    	h2 = w2*home.height/home.width;
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		GUI.skin.label.fontSize = fnt24;
		
	    // Bottom buttons run left to right; k accumulates the widths drawn so far plus a w/64 gap
	    // each.
	    GUI.BeginGroup(new Rect(w/32,Screen.height / 2 - w/64 + h/2 ,w2, h2));
	    GUI.DrawTexture(new Rect(0,0,w2,h2),home);
	    GUI.skin.label.normal.textColor = new Color32(6,77,111,255);
	    GUI.Label(new Rect(0, h2/2+2, w2,h2/2), txts[3]);
 	    GUI.skin.label.normal.textColor = Color.white;
	    GUI.Label(new Rect(2,h2/2, w2,h2/2), txts[3]);
	    if (GUI.Button(new Rect(0,0,w2,h2), " "))
	    {
	    	// The pressed texture is swapped in before the main scene is loaded.
	    	home = (Texture2D)Resources.Load("textures/opps/homef");
	    	SendMessage("PlaySo", 0);
	    	
	    	Application.LoadLevel("MainScreen");		
	    }
	    GUI.EndGroup();
	    
	    int k = w2+w/64;
	    w2 = Screen.width*boosts.width/864;
    	h2 = w2*boosts.height/boosts.width;
    	
	    GUI.BeginGroup(new Rect(w/32+k,Screen.height / 2 - w/64  + h/2 ,w2, h2));
	    GUI.DrawTexture(new Rect(0,0,w2,h2),boosts);
	    GUI.skin.label.normal.textColor = new Color32(6,77,111,255);
	    GUI.Label(new Rect(0, h2/2+2, w2,h2/2), txts[0]);
 	    GUI.skin.label.normal.textColor = Color.white;
	    GUI.Label(new Rect(2,h2/2, w2,h2/2), txts[0]);
	    if (GUI.Button(new Rect(0,0,w2,h2), " "))
	    {
		    SendMessage("PlaySo", 0);
		    // sho 1 with shose 1 starts the slide-out in Update; boid tells SetScript which screen
		    // was chosen.
		    sho = 1;
		    shose = 1;
		    boid = 0;
	    }
	    GUI.EndGroup();
	    
	    k += w2+w/64;
	    w2 = Screen.width*fcoins.width/864;
    	h2 = w2*fcoins.height/fcoins.width;
    	
	    GUI.BeginGroup(new Rect(w/32+k,Screen.height / 2 - w/64 + h/2 ,w2, h2));
	    GUI.DrawTexture(new Rect(0,0,w2,h2), fcoins);
	    GUI.skin.label.normal.textColor = new Color32(6,77,111,255);
	    GUI.Label(new Rect(0, h2/2+2, w2,h2/2), txts[4]);
 	    GUI.skin.label.normal.textColor = Color.white;
	    GUI.Label(new Rect(2,h2/2, w2,h2/2), txts[4]);
	    if (GUI.Button(new Rect(0,0,w2,h2), " "))
	    {
		
	    }
	    GUI.EndGroup();
	    
	    k += w2+w/64;
	    w2 = Screen.width*store.width/864;
    	h2 = w2*store.height/store.width;
    	
	    GUI.BeginGroup(new Rect(w/32+k,Screen.height / 2 - w/64  + h/2 ,w2, h2));
	    GUI.DrawTexture(new Rect(0,0,w2,h2), store);
	    GUI.skin.label.normal.textColor = new Color32(6,77,111,255);
	    GUI.Label(new Rect(0, h2/2+2, w2,h2/2), txts[5]);
 	    GUI.skin.label.normal.textColor = Color.white;
	    GUI.Label(new Rect(2,h2/2, w2,h2/2), txts[5]);
	    if (GUI.Button(new Rect(0,0,w2,h2), " "))
	    {
	        SendMessage("PlaySo", 0);
	        // Same slide-out as Boosts, but reporting boid 5.
	        sho = 1;
		    shose = 1;
		    boid = 5;	    	
	    }
	    GUI.EndGroup();
	    
	    
	    GUI.EndGroup();
	}
	
	/// <summary>
	/// Rows 0-2 start locked (state 4); rows 3 and 4 show a 2000 gold price, or the check mark if
	/// their saved flag is already 1.
	/// </summary>
	void SetPros()
    {
      prices = new int[5];
      prices[0] = 10;
      prices[1] = 7;
      prices[2] = 3;
      prices[3] = 2000;
      prices[4] = 2000;
      
      types = new int[5];
      types[0] = 4;
      types[1] = 4;
      types[2] = 4;
      types[3] = 2;
      if (PlayerPrefs.GetInt("Like") == 1)
      	types[3] = 3;
      types[4] = 2;
      if (PlayerPrefs.GetInt("Follow") == 1)
      	types[4] = 3;
      
    }
    
    /// <summary>
    /// Rows 0-2 do nothing. Rows 3 and 4 add 2000 gold only while their saved flag is 0 and then
    /// set it, so later presses only open the link; every press restarts the 180-frame countdown.
    /// </summary>
    void SetAction(int id)
    {
		switch (id) 
		{
			case 0: 
			break;
			case 1:
			break;
			case 2:
			break;
			case 3:
			{
		        if (PlayerPrefs.GetInt("Like") == 0)
		        {
		            // The reward goes straight to prefs; gcnt on screen changes only when the
		            // countdown ends.
		            int con = PlayerPrefs.GetInt("gold");
		            con+=2000;
		            PlayerPrefs.SetInt("gold", con);
		            PlayerPrefs.SetInt("Like", 1);
				}
				Application.OpenURL("https://social.example/pages/studio");					
				likedid = 4;
				time = 180;
			}
			break;
			case 4:
			{
		        if (PlayerPrefs.GetInt("Follow") == 0)
		        {
		            int con = PlayerPrefs.GetInt("gold");
		            con+=2000;
		            PlayerPrefs.SetInt("gold", con);
		            PlayerPrefs.SetInt("Follow", 1);
				}	
				Application.OpenURL("https://microblog.example/studio");	
				likedid = 5;
				time = 180;		
			}
			break;			
		}
    }
    
    /// <summary>
    /// Width thresholds pick font sizes: above 1000 gives 64/56/44/36, a 720-wide screen gives
    /// 52/40/32/28, and 700 or less gives 36/24/18/14.
    /// </summary>
    void SetFonts()
    {
       if (Screen.width > 1000)
        {
          fnt40 = 64;
          fnt28 = 56;
          fnt24 = 44;
          fnt18 = 36;
        }
        else if (Screen.width > 700)
        {
          fnt40 = 52;
          fnt28 = 40;
          fnt24 = 32;
          fnt18 = 28;
        } 
        else 
        {
          fnt40 = 36;
          fnt28 = 24;
          fnt24 = 18;
          fnt18 = 14;       
        }
        
        SetLanguage();
    }
    
	/// <summary>
	/// Runs the slide-out steps at once without drawing: shy grows by 8 and sho accumulates until
	/// sho reaches Screen.height/2. For Screen.height 1280 that is 13 steps, ending at shy 104 and
	/// sho 728 (4·13·14). Update then replays the steps in reverse.
	/// </summary>
	void SetAnim()
    {
    	bool end = false;
    	while(!end)
    	{		
            shy += 8;
			sho += shy;
			if (sho >= Screen.height/2) 
				end = true;		
		}
    }
    
    /// <summary>
    /// The "lan" pref picks one of cases 1..8; any other value, including 0 from a missing key,
    /// uses the default set. Only txts slots 0, 2, 3, 4 and 5 are filled.
    /// </summary>
    void SetLanguage()
    {
	    txts = new string[7];
	    
	    names = new string[5];
	    text = new string[5];
	    int lang = PlayerPrefs.GetInt("lan");
	    switch (lang)
	    {
	    case 1 : 
		 txts[0] = "Yükselt"; 
		 txts[2] = "Al"; 
		 txts[3] = "Ana Menü"; 
		 txts[4] = "Ücretsiz"; 
		 txts[5] = "Dükkan";  
  
		 names[0] = "Ücretsiz Oyun İndir";
		 names[1] = "Ücretsiz Oyun İndir";
		 names[2] = "Sponsor Video";
		 names[3] = "Lorvilio Facebook";
		 names[4] = "Lorvilio Twitter";
		 
		 text[0] = "Bedava oyun indir pizza kazan";
		 text[1] = "Tıkla pizza kazan";
		 text[2] = "İzle pizza kazan";
		 text[3] = "Beğen altın kazan";
		 text[4] = "Takip et altın kazan";				        		  
	    break;	    
	    case 2 : 
		 txts[0] = "Objeler"; 
		 txts[2] = "Get"; 
		 txts[3] = "Zuhause"; 
		 txts[4] = "Kostenlos"; 
		 txts[5] = "Speicher";  
  
		 names[0] = "Free Game";
		 names[1] = "Free Game";
		 names[2] = "Sponsored Video";
		 names[3] = "Lorvilio Facebook";
		 names[4] = "Lorvilio Twitter";
		 
		 text[0] = "FREE Install to get Pizza";
		 text[1] = "Touch to get Pizza";
		 text[2] = "Watch to get Pizza";
		 text[3] = "Like to get Coins";
		 text[4] = "Follow to get Coins";		        
	    break;	
	    case 3 : 
		 txts[0] = "Aumenta"; 
		 txts[2] = "Get"; 
		 txts[3] = "Casa"; 
		 txts[4] = "Libre"; 
		 txts[5] = "Tienda";  
  
		 names[0] = "Free Game";
		 names[1] = "Free Game";
		 names[2] = "Sponsored Video";
		 names[3] = "Lorvilio Facebook";
		 names[4] = "Lorvilio Twitter";
		 
		 text[0] = "FREE Install to get Pizza";
		 text[1] = "Touch to get Pizza";
		 text[2] = "Watch to get Pizza";
		 text[3] = "Like to get Coins";
		 text[4] = "Follow to get Coins";				        
	    break;	  
	    case 4 : 
		 txts[0] = "Aumenta"; 
		 txts[2] = "Get"; 
		 txts[3] = "Casa"; 
		 txts[4] = "Libero"; 
		 txts[5] = "Negozio";  
  
		 names[0] = "Free Game";
		 names[1] = "Free Game";
		 names[2] = "Sponsored Video";
		 names[3] = "Lorvilio Facebook";
		 names[4] = "Lorvilio Twitter";
		 
		 text[0] = "FREE Install to get Pizza";
		 text[1] = "Touch to get Pizza";
		 text[2] = "Watch to get Pizza";
		 text[3] = "Like to get Coins";
		 text[4] = "Follow to get Coins";				        
	    break;	 
	    case 5 : 
		 txts[0] = "повышает";  
		 txts[2] = "Get"; 
		 txts[3] = "домой"; 
		 txts[4] = "бесплатно";
		 txts[5] = "магазин"; 
  
		 names[0] = "Free Game";
		 names[1] = "Free Game";
		 names[2] = "Sponsored Video";
		 names[3] = "Lorvilio Facebook";
		 names[4] = "Lorvilio Twitter";
		 
		 text[0] = "FREE Install to get Pizza";
		 text[1] = "Touch to get Pizza";
		 text[2] = "Watch to get Pizza";
		 text[3] = "Like to get Coins";
		 text[4] = "Follow to get Coins";				        
	    break;	     
	    case 6 : 
		 txts[0] = "提升";  
		 txts[2] = "Get"; 
		 txts[3] = "家"; 
		 txts[4] = "免费";  
		 txts[5] = "商店";  
  
		 names[0] = "Free Game";
		 names[1] = "Free Game";
		 names[2] = "Sponsored Video";
		 names[3] = "Lorvilio Facebook";
		 names[4] = "Lorvilio Twitter";
		 
		 text[0] = "FREE Install to get Pizza";
		 text[1] = "Touch to get Pizza";
		 text[2] = "Watch to get Pizza";
		 text[3] = "Like to get Coins";
		 text[4] = "Follow to get Coins";		        
	    break;	  
	    case 7 : 
		 txts[0] = "ブースト";  
		 txts[2] = "Get"; 
		 txts[3] = "ホーム"; 
		 txts[4] = "無料で";
		 txts[5] = "店"; 
  
		 names[0] = "Free Game";
		 names[1] = "Free Game";
		 names[2] = "Sponsored Video";
		 names[3] = "Lorvilio Facebook";
		 names[4] = "Lorvilio Twitter";
		 
		 text[0] = "FREE Install to get Pizza";
		 text[1] = "Touch to get Pizza";
		 text[2] = "Watch to get Pizza";
		 text[3] = "Like to get Coins";
		 text[4] = "Follow to get Coins";		        
	    break;	  
	    case 8 : 
		 txts[0] = "부스트";  
		 txts[2] = "Get"; 
		 txts[3] = "홈"; 
		 txts[4] = "무료";
		 txts[5] = "상점"; 
  
		 names[0] = "Free Game";
		 names[1] = "Free Game";
		 names[2] = "Sponsored Video";
		 names[3] = "Lorvilio Facebook";
		 names[4] = "Lorvilio Twitter";
		 
		 text[0] = "FREE Install to get Pizza";
		 text[1] = "Touch to get Pizza";
		 text[2] = "Watch to get Pizza";
		 text[3] = "Like to get Coins";
		 text[4] = "Follow to get Coins";		        
	    break;	    
	    default: 
		 txts[0] = "Boosts"; 
		 txts[2] = "Get"; 
		 txts[3] = "Home"; 
		 txts[4] = "Free Coins"; 
		 txts[5] = "Store";  
  
		 names[0] = "Free Game";
		 names[1] = "Free Game";
		 names[2] = "Sponsored Video";
		 names[3] = "Lorvilio Facebook";
		 names[4] = "Lorvilio Twitter";
		 
		 text[0] = "FREE Install to get Pizza";
		 text[1] = "Touch to get Pizza";
		 text[2] = "Watch to get Pizza";
		 text[3] = "Like to get Coins";
		 text[4] = "Follow to get Coins";
	    break;	     
	    }	
	    
	    // Language 1 loads its own font; all the others share one.
	    if(lang == 1 ) 	   
	        fnt = (Font)Resources.Load("fonts/calibri");
	    else        
	        fnt = (Font)Resources.Load("fonts/fnt");
	        
       // Called here so the panel starts off-screen and slides in on the first frames.
       SetAnim();
    }
    
}
