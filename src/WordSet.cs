/*
 * Draws a full-screen task panel: a row of tiles cut from a sprite sheet, with the first tiles
 * marked as done, a countdown to local midnight, a reward banner and a back button. Start loads
 * the textures and runs a chain of setup calls, WordsIds then SetFonts then SetLanguage then
 * SetAnim. That chain reads the task number, the progress, the screen size and the language from
 * PlayerPrefs and the screen. Update and OnGUI share the offset sho and its step shy. The panel
 * slides in from above and the back button from below, and both slide out again when leaving. Once
 * the exit slide passes the screen width, Update sends BackWordSet to this object.
 */
using UnityEngine;
using System;

[System.Serializable]
public class WordSet : MonoBehaviour
{
	/// <summary>
	/// Textures are loaded in Start and the font in SetLanguage. OnGUI reads all of them, so it
	/// depends on Start having run first.
	/// </summary>
	Texture2D foc,unfoc,zemin,home,cap,banner,gold,green,gray;
	Font fnt;
	
	/// <summary>
	/// The fnt values are pixel sizes picked by SetFonts from the screen width. wocnt is the number
	/// of tiles in the task. woh is the size at which the whole foc/unfoc sheet is drawn, and wh/wv
	/// are the size of one cell, a sixth of woh each way.
	/// </summary>
	int fnt40,fnt32,fnt24,wocnt,woh,wh,wv;
	/// <summary>
	/// Parallel arrays of length wocnt that give each tile's column (x) and row (y) in the sheet.
	/// Columns run 0 to 5 and rows 0 to 4 in the tables below.
	/// </summary>
	int[] wordidx,wordidy;
	string[] txts;
	int lanid;
	
	/// <summary>
	/// timer counts frames between countdown refreshes. shose is the slide mode: 0 slides in, 1
	/// slides out. sho is the current pixel offset and shy its per-frame step. useword is how many
	/// leading tiles are drawn as done.
	/// </summary>
	int timer,shose,shy,sho,useword;
	string timeleft="";
	
	public void Start()
	{
		// Runs first so that wocnt, the tile arrays, the fonts, the texts and the starting offset
		// are all set before the layout below runs.
		WordsIds();
		foc=(Texture2D)Resources.Load("textures/task/foc");
		unfoc=(Texture2D)Resources.Load("textures/task/unfoc");
		cap=(Texture2D)Resources.Load("textures/opps/upred");
		gray=(Texture2D)Resources.Load("textures/task/gray");	
		banner=(Texture2D)Resources.Load("textures/task/banner");	
		gold=(Texture2D)Resources.Load("textures/store/pizza");	
		green=(Texture2D)Resources.Load("textures/task/green");	
		zemin=(Texture2D)Resources.Load("textures/opps/zemin");	
		home=(Texture2D)Resources.Load("textures/select/back");	
		// Scales the sheet with the screen against a 1280-wide reference. For example, a 600-pixel
		// sheet on an 800-wide screen gives woh=375, and each cell is then 375/6=62 pixels.
		woh=Screen.width*foc.width/1280;
		wh=woh/6;
		wv=woh/6;
	}
	
	/// <summary>
	/// Awake runs before Start, so timeleft already holds a value before the first frame is drawn.
	/// </summary>
	public void Awake(){WordTime();timer=0;}
	public void Update()
	{
		// Slide-in decelerates by undoing the steps SetAnim added, in reverse order. SetAnim
		// leaves shy=8n and sho=4n(n+1), so after n frames sho is exactly 0 and shy is 0, and the
		// branch stops. On an 800-wide screen n=14: sho starts at 840, then goes 728, 624 and so
		// on down to 0.
		if(shose==0 && shy>0)
		{
			sho-=shy;
			shy-=8;
		}
		else if(shose==1)
		{
			shy+=8;
			sho+=shy;
			if(sho>=Screen.width){SendMessage("BackWordSet");}
		}
		// Escape starts the same exit as the back button. Setting sho to 1 while shose is 1 begins
		// the slide-out from roughly the rest position.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			sho=1;
			shose=1;
			transform.SendMessage("PlaySos",3);
		}
		// The countdown text is rebuilt every 61 frames, not every frame.
		timer++;
		if(timer>60){WordTime();timer=0;}
	}
	
	
	
	public void OnGUI()
	{
		// Three stacked full-screen boxes darken the background more than a single box would.
		GUI.Box(new Rect (0,0, Screen.width, Screen.height ), "");
		GUI.Box(new Rect (0,0, Screen.width, Screen.height ), "");
		GUI.Box(new Rect (0,0, Screen.width, Screen.height ), "");
		// Clearing the button backgrounds makes the back button below an invisible hit area over
		// the home texture.
		GUI.skin.button.normal.background = null;
		GUI.skin.button.active.background = null;
		GUI.skin.button.hover.background = null;
		GUI.skin.label.font=fnt;
		GUI.skin.label.alignment=TextAnchor.MiddleCenter;
		// Everything in this group moves up by sho, so the panel starts above the screen and
		// leaves through the top.
		GUI.BeginGroup(new Rect (0, -sho, Screen.width, Screen.height));
		
		// The panel width comes from an 800-wide reference, less a sixteenth of the screen. The
		// height keeps the texture's aspect ratio, and the panel is centred a little above the
		// middle of the screen.
		int witdh=Screen.width*zemin.width/800;
		witdh -=Screen.width/16;
		int height=witdh*zemin.height/zemin.width;
		GUI.skin.label.fontSize=fnt40;
		GUI.BeginGroup(new Rect (Screen.width/2-witdh/2, Screen.height/2-Screen.height/32-height/2,witdh,height));
		GUI.DrawTexture(new Rect (0, 0,witdh,height),zemin);
		int wit=Screen.width*cap.width/800;
		int hei=wit*cap.height/cap.width;
		GUI.DrawTexture(new Rect (witdh/2-wit/2, height/64,wit,hei),cap);
		// Tiles are placed one cell plus a sixteenth apart, and rad centres the row. For example,
		// with wh=62 the step is 65, and four tiles start at witdh/2-130.
		int wocx=wh+wh/16;
		int rad=witdh/2-wocnt*wocx/2;
	
		
		GUI.skin.label.normal.textColor=new Color32(6,77,111,255);
		// The title is drawn twice, 2 pixels apart: a dark blue copy first as a shadow, then white
		// on top.
		GUI.Label(new Rect (witdh/2-wit/2, -height/64+2, wit,hei),txts[0]);
		GUI.skin.label.normal.textColor=Color.white;
		GUI.Label(new Rect (witdh/2-wit/2+2, -height/64, wit,hei),txts[0]);
		for(int i=0;i<wocnt;i++)
		{
			// Each tile group clips to one cell. The whole sheet is drawn shifted by minus column
			// times wh and minus row times wv, so only the chosen cell shows inside the clip.
			GUI.BeginGroup(new Rect (rad+i*wocx, height/4, wh, wv));
			// Tiles before index useword get the green backing and the foc sheet. The others get
			// gray and unfoc.
			if(i<useword)
			{
				GUI.DrawTexture(new Rect (0, 0,wh,wv),green);
				GUI.DrawTexture(new Rect (-wordidx[i]*wh,-wordidy[i]*wv, woh, woh),foc);	
			}
			else
			{
				GUI.DrawTexture(new Rect (0, 0,wh,wv),gray);
				GUI.DrawTexture(new Rect (-wordidx[i]*wh,-wordidy[i]*wv, woh, woh),unfoc);
			}
			GUI.EndGroup();	
		}
		
		
		// The countdown appears only while the task is unfinished. hei here still holds the cap
		// texture's height, so the row sits two cap-heights down.
		if(useword<wocnt)
		{
			GUI.skin.label.fontSize=fnt32;
			GUI.skin.label.alignment=TextAnchor.MiddleRight;
			GUI.skin.label.normal.textColor=new Color32(255,225,0,255);
			GUI.Label(new Rect (0, hei*2,witdh/2-witdh/8,	hei),"Time");
			GUI.skin.label.alignment=TextAnchor.MiddleLeft;
			GUI.skin.label.normal.textColor=new Color32(255,225,0,255);
			GUI.Label(new Rect (witdh/2-witdh/16, hei*2, witdh/2, hei),timeleft);			
		}
		
		// wit and hei are reused here for the banner size, scaled from a 960-wide reference.
		wit=Screen.width*banner.width/960;
		hei=wit*banner.height/banner.width;
		
		GUI.BeginGroup(new Rect (witdh/2-wit/2, height/2+height/8, wit, hei));
		GUI.DrawTexture(new Rect (0, 0,wit,hei),banner);
		GUI.skin.label.alignment=TextAnchor.MiddleCenter;
		GUI.skin.label.normal.textColor=new Color32(6,77,111,255);
		// The reward caption fills the left half of the banner, with the same 2-pixel shadow. The
		// icon and a fixed "1" follow on the right.
		GUI.Label(new Rect (0, 2,wit/2, hei),txts[2]);
		GUI.skin.label.normal.textColor=Color.white;
		GUI.Label(new Rect (2, 0, wit/2, hei),txts[2]);
		int wr=Screen.width*gold.width/720;
		int hr=wr*gold.height/gold.width;
		GUI.DrawTexture(new Rect (wit/2+wit/16, hei/2-hr/2,wr,hr),gold);
		GUI.skin.label.fontSize=fnt40;
		GUI.skin.label.alignment=TextAnchor.MiddleLeft;
		GUI.skin.label.normal.textColor=new Color32(6,77,111,255);
		GUI.Label(new Rect (wit/2+wit/16+	wr+wr/8, 2, wit/2, hei),"1");
		
		GUI.skin.label.normal.textColor=Color.white;
		GUI.Label(new Rect (wit/2+wit/16+	wr+wr/8+2, 0, wit/2, hei),"1");								
		
		GUI.EndGroup();	
		// These three calls close the banner, panel and sliding groups, in the reverse order they
		// were opened.
		GUI.EndGroup();
		GUI.EndGroup();
		
		
		
		GUI.skin.label.alignment=TextAnchor.MiddleCenter;
		// This group moves down by sho, so the back button enters from below and leaves downward
		// while the panel moves up.
		GUI.BeginGroup(new Rect (0,sho, Screen.width, Screen.height));
		wit=Screen.width*home.width/800;
		hei=wit*home.height/home.width;
		GUI.skin.label.fontSize=fnt24;
		// The button is aligned with the panel's left edge (witdh), not centred on its own width
		// wit.
		GUI.BeginGroup(new Rect (Screen.width/2-witdh/2, Screen.height/2-Screen.height/16+height/2, wit, hei));
		GUI.DrawTexture(new Rect (0, 0,wit,hei),home);
		GUI.skin.label.normal.textColor=Color.white;
		GUI.Label(new Rect (2, hei/2, wit, hei/2),txts[1]);
		// A click swaps in a different home texture and starts the slide-out, just like Escape.
		if(GUI.Button(new Rect(0,0,wit,hei ), " "))
		{
			sho=1;shose=1;
			home=(Texture2D)Resources.Load("textures/opps/homef");
			transform.SendMessage("PlaySos",3);
		}
		
		GUI.EndGroup();	
		GUI.EndGroup();
		
	}	
	
	/// <summary>
	/// Picks the tile layout for the task number stored under "wordid". Any unlisted value,
	/// including 0 when the key is missing, falls to the default, which matches case 1. It then
	/// loads progress and continues the setup chain.
	/// </summary>
	void WordsIds()
	{
		switch(PlayerPrefs.GetInt("wordid"))
		{
		case 1:
			wocnt=4;
			wordidx=new int[wocnt];
			wordidy=new int[wocnt];
			wordidx[0]=0;
			wordidy[0]=1;
			wordidx[1]=0;
			wordidy[1]=0;
			wordidx[2]=0;
			wordidy[2]=2;
			wordidx[3]=4;
			wordidy[3]=0;
			break;
		case 2:
			wocnt=5;
			wordidx=new int[wocnt];
			wordidy=new int[wocnt];
			wordidx[0]=2;
			wordidy[0]=0;
			wordidx[1]=5;
			wordidy[1]=2;
			wordidx[2]=0;
			wordidy[2]=0;		
			wordidx[3]=1;
			wordidy[3]=4;	
			wordidx[4]=0;
			wordidy[4]=4;	
			break;
		case 3:
			wocnt=4;
			wordidx=new int[wocnt];
			wordidy=new int[wocnt];
			wordidx[0]=1;
			wordidy[0]=0;
			wordidx[1]=2;
			wordidy[1]=1;
			wordidx[2]=4;
			wordidy[2]=1;			
			wordidx[3]=4;
			wordidy[3]=0;			
			break;
		case 4:
			wocnt=3;
			wordidx=new int[wocnt];
			wordidy=new int[wocnt];
			wordidx[0]=5;
			wordidy[0]=2;
			wordidx[1]=2;
			wordidy[1]=3;
			wordidx[2]=1;
			wordidy[2]=2;			
			break;
		case 5:
			wocnt=5;
			wordidx=new int[wocnt];
			wordidy=new int[wocnt];
			wordidx[0]=2;
			wordidy[0]=0;
			wordidx[1]=1;
			wordidy[1]=1;
			wordidx[2]=2;
			wordidy[2]=1;			
			wordidx[3]=5;
			wordidy[3]=1;		
			wordidx[4]=3;
			wordidy[4]=0;			
			break;	
		case 6:
			wocnt=5;
			wordidx=new int[wocnt];
			wordidy=new int[wocnt];
			wordidx[0]=0;
			wordidy[0]=3;
			wordidx[1]=2;
			wordidy[1]=3;
			wordidx[2]=3;
			wordidy[2]=2;			
			wordidx[3]=4;
			wordidy[3]=0;			
			wordidx[4]=5;
			wordidy[4]=2;			
			break;
		case 7:
			wocnt=4;
			wordidx=new int[wocnt];
			wordidy=new int[wocnt];	
			wordidx[0]=5;
			wordidy[0]=2;
			wordidx[1]=0;
			wordidy[1]=0;
			wordidx[2]=2;
			wordidy[2]=0;			
			wordidx[3]=4;
			wordidy[3]=0;			
			break;
		case 8:
			wocnt=5;
			wordidx=new int[wocnt];
			wordidy=new int[wocnt];	
			wordidx[0]=0;
			wordidy[0]=2;
			wordidx[1]=2;
			wordidy[1]=2;
			wordidx[2]=1;
			wordidy[2]=2;			
			wordidx[3]=4;
			wordidy[3]=0;			
			wordidx[4]=0;
			wordidy[4]=4;			
			break;	
		case 9:
			wocnt=6;
			wordidx=new int[wocnt];
			wordidy=new int[wocnt];	
			wordidx[0]=0;
			wordidy[0]=1;
			wordidx[1]=2;
			wordidy[1]=2;
			wordidx[2]=2;
			wordidy[2]=2;			
			wordidx[3]=0;
			wordidy[3]=1;			
			wordidx[4]=5;
			wordidy[4]=1;			
			wordidx[5]=4;
			wordidy[5]=0;			
			break;
		case 10:
			wocnt=6;
			wordidx=new int[wocnt];
			wordidy=new int[wocnt];	
			wordidx[0]=0;
			wordidy[0]=0;
			wordidx[1]=5;
			wordidy[1]=2;
			wordidx[2]=2;
			wordidy[2]=0;
			wordidx[3]=0;
			wordidy[3]=0;			
			wordidx[4]=3;
			wordidy[4]=0;			
			wordidx[5]=4;
			wordidy[5]=0;			
			break;	
		case 11:
			wocnt=6;
			wordidx=new int[wocnt];
			wordidy=new int[wocnt];	
			wordidx[0]=0;
			wordidy[0]=0;
			wordidx[1]=2;
			wordidy[1]=0;
			wordidx[2]=1;
			wordidy[2]=3;
			wordidx[3]=2;
			wordidy[3]=1;			
			wordidx[4]=2;
			wordidy[4]=2;			
			wordidx[5]=1;
			wordidy[5]=2;			
			break;
		case 12:
			wocnt=4;
			wordidx=new int[wocnt];
			wordidy=new int[wocnt];	
			wordidx[0]=3;
			wordidy[0]=2;
			wordidx[1]=5;
			wordidy[1]=1;
			wordidx[2]=0;
			wordidy[2]=0;
			wordidx[3]=0;
			wordidy[3]=4;		
			break;
		case 13:
			wocnt=4;
			wordidx=new int[wocnt];
			wordidy=new int[wocnt];	
			wordidx[0]=0;
			wordidy[0]=2;
			wordidx[1]=2;
			wordidy[1]=2;
			wordidx[2]=0;
			wordidy[2]=3;
			wordidx[3]=1;
			wordidy[3]=3;		
			break;
		case 14:
			wocnt=6;
			wordidx=new int[wocnt];
			wordidy=new int[wocnt];	
			wordidx[0]=3;
			wordidy[0]=0;
			wordidx[1]=5;
			wordidy[1]=2;
			wordidx[2]=2;
			wordidy[2]=1;
			wordidx[3]=3;
			wordidy[3]=3;
			wordidx[4]=4;
			wordidy[4]=0;
			wordidx[5]=5;
			wordidy[5]=2;		
			break;
		case 15:
			wocnt=4;
			wordidx=new int[wocnt];
			wordidy=new int[wocnt];	
			wordidx[0]=2;
			wordidy[0]=0;
			wordidx[1]=2;
			wordidy[1]=2;
			wordidx[2]=2;
			wordidy[2]=2;
			wordidx[3]=5;
			wordidy[3]=1;		
			break;
		case 16:
			wocnt=5;
			wordidx=new int[wocnt];
			wordidy=new int[wocnt];	
			wordidx[0]=0;
			wordidy[0]=3;
			wordidx[1]=3;
			wordidy[1]=2;
			wordidx[2]=2;
			wordidy[2]=2;
			wordidx[3]=5;
			wordidy[3]=2;
			wordidx[4]=1;
			wordidy[4]=3;			
			break;
		case 17:
			wocnt=5;
			wordidx=new int[wocnt];
			wordidy=new int[wocnt];	
			wordidx[0]=3;
			wordidy[0]=2;
			wordidx[1]=2;
			wordidy[1]=1;
			wordidx[2]=1;
			wordidy[2]=4;
			wordidx[3]=1;
			wordidy[3]=4;
			wordidx[4]=0;
			wordidy[4]=0;		
			break;	
		case 18:
			wocnt=4;
			wordidx=new int[wocnt];
			wordidy=new int[wocnt];	
			wordidx[0]=4;
			wordidy[0]=3;
			wordidx[1]=4;
			wordidy[1]=0;
			wordidx[2]=4;
			wordidy[2]=0;
			wordidx[3]=4;
			wordidy[3]=1;		
			break;
		case 19:
			wocnt=5;
			wordidx=new int[wocnt];
			wordidy=new int[wocnt];	
			wordidx[0]=0;
			wordidy[0]=2;
			wordidx[1]=2;
			wordidy[1]=2;
			wordidx[2]=1;
			wordidy[2]=2;
			wordidx[3]=1;
			wordidy[3]=3;
			wordidx[4]=1;
			wordidy[4]=1;			
			break;
		case 20:
			wocnt=5;
			wordidx=new int[wocnt];
			wordidy=new int[wocnt];	
			wordidx[0]=0;
			wordidy[0]=3;
			wordidx[1]=3;
			wordidy[1]=2;
			wordidx[2]=4;
			wordidy[2]=0;
			wordidx[3]=4;
			wordidy[3]=0;
			wordidx[4]=3;
			wordidy[4]=0;			
			break;
		case 21:
			wocnt=4;
			wordidx=new int[wocnt];
			wordidy=new int[wocnt];	
			wordidx[0]=0;
			wordidy[0]=1;
			wordidx[1]=2;
			wordidy[1]=1;
			wordidx[2]=5;
			wordidy[2]=0;
			wordidx[3]=1;
			wordidy[3]=3;			
			break;
		case 22:
			wocnt=4;
			wordidx=new int[wocnt];
			wordidy=new int[wocnt];	
			wordidx[0]=0;
			wordidy[0]=4;
			wordidx[1]=4;
			wordidy[1]=0;
			wordidx[2]=0;
			wordidy[2]=0;
			wordidx[3]=5;
			wordidy[3]=2;			
			break;
		case 23:
			wocnt=5;
			wordidx=new int[wocnt];
			wordidy=new int[wocnt];	
			wordidx[0]=1;
			wordidy[0]=0;
			wordidx[1]=2;
			wordidy[1]=1;
			wordidx[2]=5;
			wordidy[2]=2;
			wordidx[3]=3;
			wordidy[3]=0;
			wordidx[4]=0;
			wordidy[4]=3;			
			break;	
		case 24:
			wocnt=4;
			wordidx=new int[wocnt];
			wordidy=new int[wocnt];	
			wordidx[0]=1;
			wordidy[0]=1;
			wordidx[1]=2;
			wordidy[1]=2;
			wordidx[2]=2;
			wordidy[2]=3;
			wordidx[3]=5;
			wordidy[3]=2;			
			break;
		case 25:
			wocnt=6;
			wordidx=new int[wocnt];
			wordidy=new int[wocnt];	
			wordidx[0]=0;
			wordidy[0]=3;
			wordidx[1]=2;
			wordidy[1]=3;
			wordidx[2]=0;
			wordidy[2]=2;
			wordidx[3]=0;
			wordidy[3]=2;
			wordidx[4]=4;
			wordidy[4]=0;
			wordidx[5]=5;
			wordidy[5]=2;					
			break;
		case 26:
			wocnt=5;
			wordidx=new int[wocnt];
			wordidy=new int[wocnt];	
			wordidx[0]=5;
			wordidy[0]=0;
			wordidx[1]=2;
			wordidy[1]=3;
			wordidx[2]=1;
			wordidy[2]=2;
			wordidx[3]=1;
			wordidy[3]=2;			
			wordidx[4]=0;
			wordidy[4]=4;	
			break;
		case 27:
			wocnt=4;
			wordidx=new int[wocnt];
			wordidy=new int[wocnt];	
			wordidx[0]=2;
			wordidy[0]=0;
			wordidx[1]=2;
			wordidy[1]=1;
			wordidx[2]=1;
			wordidy[2]=3;
			wordidx[3]=0;
			wordidy[3]=4;			
			break;
		case 28:
			wocnt=6;
			wordidx=new int[wocnt];
			wordidy=new int[wocnt];	
			wordidx[0]=1;
			wordidy[0]=0;
			wordidx[1]=5;
			wordidy[1]=2;
			wordidx[2]=2;
			wordidy[2]=1;
			wordidx[3]=3;
			wordidy[3]=0;
			wordidx[4]=0;
			wordidy[4]=1;			
			wordidx[5]=4;
			wordidy[5]=0;
			break;	
		case 29:
			wocnt=4;
			wordidx=new int[wocnt];
			wordidy=new int[wocnt];	
			wordidx[0]=5;
			wordidy[0]=2;
			wordidx[1]=2;
			wordidy[1]=2;
			wordidx[2]=0;
			wordidy[2]=0;
			wordidx[3]=3;
			wordidy[3]=0;			
			break;
		case 30:
			wocnt=6;
			wordidx=new int[wocnt];
			wordidy=new int[wocnt];	
			wordidx[0]=4;
			wordidy[0]=3;
			wordidx[1]=2;
			wordidy[1]=1;
			wordidx[2]=1;
			wordidy[2]=2;
			wordidx[3]=1;
			wordidy[3]=3;
			wordidx[4]=4;
			wordidy[4]=0;
			wordidx[5]=5;
			wordidy[5]=2;		
			break;	
		case 31:
			wocnt=6;
			wordidx=new int[wocnt];
			wordidy=new int[wocnt];	
			wordidx[0]=0;
			wordidy[0]=3;
			wordidx[1]=3;
			wordidy[1]=2;
			wordidx[2]=5;
			wordidy[2]=2;
			wordidx[3]=2;
			wordidy[3]=1;			
			wordidx[4]=1;
			wordidy[4]=2;
			wordidx[5]=0;
			wordidy[5]=1;		
			break;	
		default:
			wocnt=4;
			wordidx=new int[wocnt];
			wordidy=new int[wocnt];
			wordidx[0]=0;
			wordidy[0]=1;
			wordidx[1]=0;
			wordidy[1]=0;
			wordidx[2]=0;
			wordidy[2]=2;
			wordidx[3]=4;
			wordidy[3]=0;		
			break;
		}
		// useword is compared against wocnt. Any value of wocnt or more shows every tile as done
		// and hides the countdown.
		useword=PlayerPrefs.GetInt("useword");
		SetFonts();
	}
	
	void SetFonts()
	{
		// Three font size tiers split on screen width. An 800-wide screen takes the middle tier:
		// 56, 44 and 36.
		if(Screen.width>1000){fnt40=80;fnt32=64;fnt24=44;}
		else if(Screen.width>700){fnt40=56;fnt32=44;fnt24=36;}
		else{fnt40=40;fnt32=32;fnt24=22;}
		SetLanguage();
	}
	
	/// <summary>
	/// Fills title (0), back (1) and reward (2) for the language id in "lan". Unlisted ids get
	/// English, and only id 1 loads the calibri font.
	/// </summary>
	void SetLanguage()
	{
		txts=new string[7];
		
		lanid=PlayerPrefs.GetInt("lan");
		
		switch(lanid)
		{
		case 1:
			txts[0]="Günlük Görev";
			txts[2]="Ödül";
			txts[1]="Geri";
			break;
		case 2:
			txts[0]="Mission";
			txts[2]="Belohnung";
			txts[1]="Zurück";
			break;
		case 3:
			txts[0]="Misión";
			txts[2]="Recompensa";
			txts[1]="Espalda";
			break;
		case 4:
			txts[0]="Missione";
			txts[2]="Ricompensa";
			txts[1]="Indietro";
			break;
		case 5:
			txts[0]="миссия";
			txts[2]="награда";
			txts[1]="назад";
			break;
		case 6:
			txts[0]="使命";
			txts[2]="奖励";
			txts[1]="回";
			break;
		case 7:
			txts[0]="ミッション";
			txts[2]="報酬";
			txts[1]="バック";
			break;
		case 8:
			txts[0]="미션";
			txts[2]="보상";
			txts[1]="다시";
			break;
		default:
			txts[0]="Daily Task";
			txts[2]="Reward";
			txts[1]="Back";
			break;
		}
		
		if(lanid==1)fnt=(Font)Resources.Load("fonts/calibri");
		else fnt=(Font)Resources.Load("fonts/fnt");
		SetAnim();
	}
	
	/// <summary>
	/// Precomputes the starting slide offset by accelerating until it reaches the screen width.
	/// This leaves sho and shy set so that Update's slide-in ends exactly at 0.
	/// </summary>
	void SetAnim()
	{
		while(true)
		{
			shy+=8;
			sho+=shy;
			if(sho>=Screen.width){break;}
		}
	}
	
	/// <summary>
	/// Computes the seconds left until local midnight and formats them as hours, minutes and
	/// seconds, zero-padded. At 22:30:15 that is 86400-81015=5385, which gives "01 : 29 : 45". At
	/// exactly 00:00:00 it shows "24 : 00 : 00".
	/// </summary>
	void WordTime()
	{
		int hh,mm,ss;
		DateTime now=DateTime.Now;
		hh=now.Hour;
		mm=now.Minute;
		ss=now.Second;
		int secs=hh*3600+mm*60+ss;
		secs=86400-secs;
		hh=secs/3600;
		mm=secs%3600/60;
		// Subtracting the whole hours and minutes leaves the same value as secs%60.
		ss=secs-hh*3600-mm*60;
		timeleft="";
		if(hh<10)timeleft=timeleft+"0"+hh+" : ";
		else timeleft=timeleft+hh+" : ";
		if(mm<10)timeleft=timeleft+"0"+mm+" : ";
		else timeleft=timeleft+mm+" : ";
		if(ss<10)timeleft=timeleft+"0"+ss;
		else timeleft=timeleft+ss;
	}
}
