/*
 * Shows a missions panel with three goals for the saved "freedom" level and a home button, both
 * moved by a shared slide offset sho. Start loads textures and calls SetFonts, which runs
 * FreeSets, FreeLevel and SetLanguage to fill the goal and label strings and ends in SetAnim,
 * which pushes sho past the screen width. Update then steps sho back to zero to slide the panel
 * in. Escape or the home button reverses the slide, and once sho reaches the screen width the
 * object is sent BackMission.
 */
using UnityEngine;

/// <summary>
/// Missions.
/// </summary>
[System.Serializable]
public class Missions : MonoBehaviour {
	private Texture2D zemin ;
	private Texture2D cap;
	private Texture2D textarea ;
	private Texture2D home;
	private Font fnt ;
	private string  []texts= new string[3];
	private Texture2D [] check ;	
	private int  rew;
	/// <summary>
	/// sho is the slide offset in pixels shared by both GUI groups, and shy is the per-frame step,
	/// which grows or shrinks by 6. shose picks the direction: 0 slides in and 1 slides out.
	/// </summary>
	private int shy; private int sho; private int shose;
	private int  fnt40;	private int  fnt28;	private int  fnt24;
	private string [] txts;
	public virtual void Start () {
		zemin=(Texture2D)Resources.Load("textures/opps/zemin");
		cap=(Texture2D)Resources.Load("textures/opps/upred");
		textarea=(Texture2D)Resources.Load("textures/pause/tarea");
		home=(Texture2D)Resources.Load("textures/opps/home");
		this.SetFonts();
		// The reward shown is the saved level plus one, so a saved 0 shows x1 and a saved 3 shows
		// x4, while FreeSets turns 0 into goal level 1.
		rew=PlayerPrefs.GetInt("freedom")+1;
	}
	
	public virtual void Awake () {
		transform.SendMessage("PlaySos",2);
	}
	
	public virtual void Update () {
	    // The slide-in retraces SetAnim's sequence and lands sho exactly on 0. For a 20-pixel
	    // width, SetAnim leaves sho at 36 and shy at 18, and Update then goes 36, 18, 6, 0 as shy
	    // drops 18, 12, 6, 0.
	    if(shose==0 && shy > 0)
		{
			sho=sho-shy;shy=shy-6;
		} else  if(shose==1){
			// The slide-out starts from sho 1 with shy as the slide-in left it (0 once finished),
			// so the offset grows 7, 19, 37 and speeds up by 6 each frame.
			shy=shy+6;   sho=sho+shy;
			// Once sho reaches Screen.width, BackMission is sent on this frame and on each later
			// frame while shose stays 1.
			if(sho >= Screen.width) SendMessage("BackMission");
		}
		if(Input.GetKeyDown(KeyCode.Escape)) { sho=1;shose=1;transform.SendMessage("PlaySos",3);}
	}

	public virtual void OnGUI () {
		GUI.Box(new Rect(0,0,Screen.width,Screen.height),string.Empty);		GUI.Box(new Rect(0,0,Screen.width,Screen.height),string.Empty);		GUI.Box(new Rect(0,0,Screen.width,Screen.height),string.Empty);
		GUI.skin.button.normal.background=null;		GUI.skin.button.active.background=null;		GUI.skin.button.hover.background=null;
		GUI.skin.label.font=fnt;
		// The panel group is shifted up by sho and the home group is shifted down by the same
		// amount, so the two part in opposite directions.
		GUI.BeginGroup(new Rect(0,-sho,Screen.width,Screen.height));		
		// Sizes scale against an 800-pixel reference width and keep the texture's aspect: a
		// 600×400 background on a 1600-wide screen gives w 1200 and h 800.
		int w=(Screen.width * zemin.width / 800);		int h = w*zemin.height/zemin.width;
		GUI.skin.label.fontSize=fnt40;
		GUI.BeginGroup(new Rect(Screen.width/2-w/2,Screen.height/2-Screen.height/32-h/2,w,h));
			GUI.DrawTexture( new Rect(0,0,w,h), zemin );		/// bg			
			int swd = (Screen.width * cap.width/800 );		int shd = (swd*cap.height/ cap.width);
			GUI.DrawTexture( new Rect(w/2-swd/2,h/64,swd,shd), cap );
			GUI.skin.label.alignment=TextAnchor.UpperCenter;
			GUI.skin.label.normal.textColor=new Color32(6,77,111,255);
			// Each label is drawn twice, a dark blue copy 2 pixels lower and a white copy 2 pixels
			// to the right on top of it.
			GUI.Label (new Rect (w/2-swd/2, -h/64+2,swd,shd), txts[1]);
			GUI.skin.label.normal.textColor=Color.white;
			GUI.Label (new Rect (w/2-swd/2+2, -h/64,swd,shd), txts[1]);
			GUI.skin.label.normal.textColor=new Color32(6,77,111,255);
			GUI.Label (new Rect (w/2-swd/2, -h/64+shd+2,swd,shd), txts[2]+rew);
			GUI.skin.label.normal.textColor=Color.white;
			GUI.Label (new Rect (w/2-swd/2+2, -h/64+shd, swd,shd), txts[2]+rew);
			int ss= (Screen.width * cap.width/800 ) *cap.height / cap.width;
			// ss is the header's scaled height plus 3h/16, so the first goal row starts below the
			// title and reward lines.
			ss = ss + ((h/8)+(h/16));
			GUI.skin.label.fontSize=fnt24;
			for(int i=0;i < 3;i++) {
				// Row spacing uses shd as it stands when each row begins. For the first row that
				// is the header height; for later rows it is the text area's scaled height set in
				// the previous pass.
				GUI.BeginGroup(new Rect(0,ss+(shd+h/40)*i,w,shd));		
					swd = (Screen.width * check[i].width/800 );		shd = (swd*check[i].height/ check[i].width);
					GUI.DrawTexture (new Rect(w/32,0,swd,shd), check[i] );
					swd = (Screen.width * textarea.width/800 ) ;		shd = (swd*textarea.height/ textarea.width);
					GUI.DrawTexture( new Rect(w/32+shd,0,swd,shd), textarea );
					GUI.skin.label.alignment=TextAnchor.MiddleLeft;
					GUI.skin.label.normal.textColor=new Color32(6,77,111,255);
					GUI.Label (new Rect (w/32+w/64+shd,2,swd,shd), texts[i]);
					GUI.skin.label.normal.textColor=Color.white;
					GUI.Label (new Rect (w/32+w/64+shd+2,0,swd,shd), texts[i]);	
				GUI.EndGroup();
			}
		GUI.EndGroup();
		GUI.EndGroup();
		
		GUI.BeginGroup(new Rect(0,sho,Screen.width,Screen.height));
		swd = (Screen.width * home.width/768 );		shd = (swd*home.height/ home.width);
		GUI.skin.label.alignment=TextAnchor.UpperCenter;
		GUI.skin.label.fontSize=fnt24;
		GUI.BeginGroup(new Rect(Screen.width/2-w/2,Screen.height/2-Screen.height/16+h/2,swd,shd));
			GUI.DrawTexture( new Rect(0,0,swd,shd), home );		/// bg			
			GUI.skin.label.normal.textColor=Color.white;
			GUI.Label (new Rect (2, shd/2,swd,shd/2), txts[4]);
			// The button covers the whole home texture, and its label is a single space. Pressing
			// it swaps in the homef texture and starts the same slide-out as Escape.
			if(GUI.Button(new Rect(0,0,swd,shd)," ")) {
				sho=1;	shose=1;	home=(Texture2D)Resources.Load("textures/opps/homef");
				transform.SendMessage("PlaySos",3);
			}
		GUI.EndGroup();
		GUI.EndGroup();
	}
	private void SetFonts () {
		// Three width tiers set the font sizes: above 1000 pixels 64/56/44, from 701 to 1000
		// pixels 52/40/32, and otherwise 36/24/18. An 800-wide screen gets 52 for the title and 32
		// for the goal rows.
		if (Screen.width > 1000) {
			fnt40=64;fnt28 =56;fnt24 =44;
		} else if (Screen.width > 700){
			fnt40=52; 	fnt28 =40;	fnt24 =32;
		} else {
			fnt40=36;	fnt28 =24;	fnt24 =18;
		}
		// This chain must run inside Start, because OnGUI reads txts, texts and check, and only
		// this chain fills them.
		this.FreeSets();
	}
	
	private void SetAnim () {
		bool isback = false;
		// The loop finishes within a single call, leaving sho at or past Screen.width and shy at
		// the last step, which is the state the slide-in in Update unwinds.
		while(!isback){
			shy=shy+6; sho=sho+shy;
			if(sho >= Screen.width) isback=true;
		}
	}
	private void FreeLevel (int [] sta) {
		this.check=new  Texture2D [3];
		this.check[1]=(Texture2D)Resources.Load("textures/pause/check1");
	  	this.check[0]=(Texture2D)Resources.Load("textures/pause/check1");
		this.check[2]=(Texture2D)Resources.Load("textures/pause/check1");
		this.SetLanguage(sta);
	}
	private void SetLanguage (int[] sta) {
		this.txts=new string[6];
		int lid =PlayerPrefs.GetInt("lan");
		// Values 1 to 8 each set their own labels in txts, but only 1 also translates the goal
		// lines. Any other value, including PlayerPrefs' default of 0, falls to English.
		switch(lid) {
			case 1:
				this.txts[0]="Oyun Durduruldu !";	this.txts[1]="Görevler";
				this.txts[2]="Ödül x ";	this.txts[3]="Bedeva 3 Pizza";
				this.txts[4]="Devam";	this.txts[5]="Ana Menü";
				this.texts[0]=sta[0]+" skor yap.";			this.texts[1]=sta[1]+" altın topla.";
				this.texts[2]=sta[2]+" pizza dilimi al.";	break;
			case 2:
				this.txts[0]="Spiel Pausiert !";	this.txts[1]="Mission";
				this.txts[2]="Belohnung x ";		this.txts[3]="Kostenlos 3 Pizza";
				this.txts[4]="Lebenslauf";			this.txts[5]="Zuhause";
				this.texts[0]="Score "+sta[0]+" points for one run.";
				this.texts[1]="Collect "+sta[1]+" coins.";
				this.texts[2]="Collect "+sta[2]+" Pizza pieces.";		break;
			case 3:
				this.txts[0]="Juego En Pausa !";	this.txts[1]="Misión";
				this.txts[2]="Recompensa x ";		this.txts[3]="Libre 3 Pizza";
				this.txts[4]="Currículum";			this.txts[5]="Casa";
				this.texts[0]="Score "+sta[0]+" points for one run.";
				this.texts[1]="Collect "+sta[1]+" coins.";
				this.texts[2]="Collect "+sta[2]+" Pizza pieces.";		break;
			case 4:
				this.txts[0]="Gioco in Pausa !";	this.txts[1]="Missione";
				this.txts[2]="Ricompensa x ";		this.txts[3]="Libero 3 Pizza";
				this.txts[4]="Curriculum Vitae";	this.txts[5]="Casa";
				this.texts[0]="Score "+sta[0]+" points for one run.";
				this.texts[1]="Collect "+sta[1]+" coins.";
				this.texts[2]="Collect "+sta[2]+" Pizza pieces.";		break;
			case 5:
				this.txts[0]="игра приостановлена !";	this.txts[1]="миссия";
				this.txts[2]="награда x ";				this.txts[3]="бесплатно 3 Pizza";
				this.txts[4]="продолжить";				this.txts[5]="домой";
				this.texts[0]="Score "+sta[0]+" points for one run.";
				this.texts[1]="Collect "+sta[1]+" coins.";
				this.texts[2]="Collect "+sta[2]+" Pizza pieces.";		break;
			case 6:
				this.txts[0]="游戏暂停 !";		this.txts[1]="使命";
				this.txts[2]="奖励 x ";			this.txts[3]="免费 3 Pizza";
				this.txts[4]="简历";			this.txts[5]="家";
				this.texts[0]="Score "+sta[0]+" points for one run.";
				this.texts[1]="Collect "+sta[1]+" coins.";
				this.texts[2]="Collect "+sta[2]+" Pizza pieces.";		break;
			case 7:
				this.txts[0]="ゲームが一時停止 !";		this.txts[1]="ミッション";
				this.txts[2]="報酬 x ";					this.txts[3]="無料で 3 Pizza";
				this.txts[4]="履歴書";					this.txts[5]="ホーム";
				this.texts[0]="Score "+sta[0]+" points for one run.";
				this.texts[1]="Collect "+sta[1]+" coins.";
				this.texts[2]="Collect "+sta[2]+" Pizza pieces.";		break;
			case 8:
				this.txts[0]="게임이 일시 정지 !";		this.txts[1]="미션";
				this.txts[2]="보상 x ";					this.txts[3]="무료 3 Pizza";
				this.txts[4]="이력서";					this.txts[5]="홈";
				this.texts[0]="Score "+sta[0]+" points for one run.";
				this.texts[1]="Collect "+sta[1]+" coins.";
				this.texts[2]="Collect "+sta[2]+" Pizza pieces.";		break;
			default:
				this.txts[0]="Game Paused !";		this.txts[1]="Missions";
				this.txts[2]="Reward x ";		this.txts[3]="Free 3 Pizza";
				this.txts[4]="Resume";			this.txts[5]="Home";
				this.texts[0]="Score "+sta[0]+" points for one run.";
				this.texts[1]="Collect "+sta[1]+" coins.";
				this.texts[2]="Collect "+sta[2]+" Pizza pieces.";		break;
		}
		switch(lid){
			case 1: this.fnt=(Font)Resources.Load("fonts/calibri");	break;
			default:	this.fnt=(Font)Resources.Load("fonts/fnt");	break;
		}
		this.SetAnim();
	}
	private void FreeSets () {
		// A saved value of 0 is treated as level 1, and the resulting goal array is passed through
		// FreeLevel to SetLanguage.
		int lvl=PlayerPrefs.GetInt("freedom");if(lvl==0) lvl=1; this.FreeLevel(FreeGoals(lvl));
	}
	/// <summary>
	/// Returns score, coin and pizza-piece targets for levels 1 to 32; level 10, for example, gives
	/// 66000, 830 and 2. Any other level leaves all three at 0.
	/// </summary>
	public static int [] FreeGoals (int lvl) { int [] sta = new int[3];
			switch (lvl) {
				case 1: 	sta[0]=7000;	sta[1]=350;	sta[2]=1;		break;	
				case 2: 	sta[0]=15000;	sta[1]=370;	sta[2]=1;		break;
				case 3: 	sta[0]=21000;	sta[1]=470;	sta[2]=1;		break;
				case 4: 	sta[0]=26000;	sta[1]=560;	sta[2]=1;		break;
				case 5: 	sta[0]=32000;	sta[1]=610;	sta[2]=1;		break;
				case 6:		sta[0]=42000;	sta[1]=660;	sta[2]=1;		break;
				case 7: 	sta[0]=47000;	sta[1]=710;	sta[2]=1;		break;
				case 8:		sta[0]=51000;	sta[1]=710;	sta[2]=1;		break;
				case 9:		sta[0]=59000;	sta[1]=630;	sta[2]=1;		break;
				case 10:	sta[0]=66000;	sta[1]=830;	sta[2]=2;		break;
				case 11:	sta[0]=73000;	sta[1]=740;	sta[2]=2;		break;
				case 12:	sta[0]=84000;	sta[1]=750;	sta[2]=2;		break;
				case 13:	sta[0]=97000;	sta[1]=850;	sta[2]=2;		break;
				case 14:	sta[0]=105000;	sta[1]=810;	sta[2]=2;		break;
				case 15:	sta[0]=111000;	sta[1]=910;	sta[2]=2;		break;
				case 16:	sta[0]=123000;	sta[1]=710;	sta[2]=2;		break;
				case 17:	sta[0]=135000;	sta[1]=880;	sta[2]=2;		break;
				case 18:	sta[0]=147000;	sta[1]=1080;	sta[2]=2;		break;
				case 19:	sta[0]=166000;	sta[1]=1090;	sta[2]=2;		break;
				case 20:	sta[0]=192000;	sta[1]=1190;	sta[2]=2;		break;
				case 21:	sta[0]=224000;	sta[1]=1070;	sta[2]=2;		break;
				case 22:	sta[0]=245000;	sta[1]=1000;	sta[2]=2;		break;
				case 23:	sta[0]=275000;	sta[1]=1100;	sta[2]=2;		break;
				case 24:	sta[0]=370000;	sta[1]=1300;	sta[2]=2;		break;
				case 25:	sta[0]=410000;	sta[1]=1110;	sta[2]=2;		break;
				case 26:	sta[0]=480000;	sta[1]=1180;	sta[2]=2;		break;
				case 27:	sta[0]=559000;	sta[1]=990;	sta[2]=2;		break;
				case 28:	sta[0]=609000;	sta[1]=1490;	sta[2]=2;		break;
				case 29:	sta[0]=770000;	sta[1]=1880;	sta[2]=2;		break;
				case 30:	sta[0]=810000;	sta[1]=1380;	sta[2]=2;		break;
				case 31:	sta[0]=850000;	sta[1]=1770;	sta[2]=2;		break;
				case 32:	sta[0]=930000;	sta[1]=1620;	sta[2]=2;		break;
			}
		return sta;
	}

}
