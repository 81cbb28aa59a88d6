/*
 * Main menu, drawn each frame with Unity's immediate-mode GUI. Awake refreshes the daily word
 * data, and Start loads textures, writes first-run defaults, sizes fonts and builds the localized
 * labels and the "play" child. Update runs per-frame countdowns, the slide-in offset and the press
 * animation that ends in a scene load, while OnGUI draws the panels and turns clicks into changes
 * of state, butid and gmstime. While state is 9, menu input and drawing stop until BackOpps,
 * BackWordSet or the ourtime countdown sets state back to 0.
 */
using UnityEngine;
using System;
[Serializable]
public class Userface : MonoBehaviour {
	public AudioSource btnso;
	public AudioSource siso;
	public GameObject ocon;
	private Texture2D downarea;
	private Texture2D cselect;
	private Texture2D mission;
	private Texture2D shop;
	private Texture2D score;
	private Texture2D daily;
	private Texture2D options;
	private Texture2D pizza;
	private Texture2D board;
	private Texture2D text1;
	private Texture2D text2;
	private Texture2D text3;
	private Font fnt;
	/// <summary>
	/// Horizontal centre for the daily-task panel, computed once in Start.
	/// </summary>
	private int dth;
	private int rcrd;
	/// <summary>
	/// 9 hides the menu and skips input; 7 marks a bottom button as pressed, which blocks the
	/// free-mode tap; 0 is normal.
	/// </summary>
	private int state;
	private int time;
	/// <summary>
	/// Frames left after a leaderboard or free-pizza tap; input is ignored while it is above 28.
	/// </summary>
	private int gmstime;
	private int ufrpzz;
	private int butid=0;
	private int dir=1;
	/// <summary>
	/// Current growth in pixels of the pressed bottom button, stepped by 6 between 0 and 36.
	/// </summary>
	private int bxy=0;
	private int b1xy=0;
	private int b2xy=0;
	private int b3xy=0;
	/// <summary>
	/// Vertical slide offset of the two GUI groups. shy is its per-frame step.
	/// </summary>
	private int sho=0;
	private int shy=0;
	/// <summary>
	/// Frames until state 9 clears; -1 or 0 means no countdown.
	/// </summary>
	private int ourtime;
	/// <summary>
	/// Set to 1 on a mouse release and consumed by the next Update.
	/// </summary>
	private int tapup;
	private int fnt28;
	private int fnt24;
	private string[] txts;

	public virtual void Start (){
		cselect= Resources.Load("textures/main/chars")as Texture2D;
		mission= Resources.Load("textures/main/mmode")as Texture2D;
		shop= Resources.Load("textures/main/shop")as Texture2D;
		score= Resources.Load("textures/main/score")as Texture2D;
		daily= Resources.Load("textures/main/dtask")as Texture2D;
		options= Resources.Load("textures/main/opp")as Texture2D;
		pizza= Resources.Load("textures/main/get")as Texture2D;
		board= Resources.Load("textures/main/liderboard_a")as Texture2D;
		// The space left between the score panel's right edge and the options panel's left edge is
		// split in half. For example, with width 768, score.width 200 and options.width 160, the
		// left edge is 24+200=224, the rest is 768-384=384, and dth=224+192=416.
		dth=Screen.width/32+Screen.width*score.width/768+(Screen.width-(Screen.width/32+Screen.width*score.width/768+Screen.width*options.width/768))/2;
		SetDefaultWins ();
		SetFonts ();
		// Awake has already run WordsIds, so on a new date this reads the freshly reset 0.
		ufrpzz=PlayerPrefs.GetInt("ufreepzz");
	}
	void SetDefaultWins(){
		// A missing key reads as 0, so these defaults are written once, and "birth" then marks
		// them as done.
		if(PlayerPrefs.GetInt("birth")==0){
			PlayerPrefs.SetInt("record",0);
			PlayerPrefs.SetInt("gold",0);
			PlayerPrefs.SetInt("pizza",5);
			PlayerPrefs.SetInt("mm",1);
			PlayerPrefs.SetInt("freedom",1);
			PlayerPrefs.SetInt("e1",400);
			PlayerPrefs.SetInt("e2",320);
			PlayerPrefs.SetInt("e3",320);
			PlayerPrefs.SetInt("e4",320);
			PlayerPrefs.SetInt("e5",320);
			PlayerPrefs.SetInt("birth",1);
		}

		// Fx of 1 mutes both sources at startup.
		if(PlayerPrefs.GetInt("Fx")==1)SetFx(1)	;
		
		rcrd=PlayerPrefs.GetInt("record");
	}
	public virtual void Awake (){
		Time.timeScale=1;
		// Update's timers count frames, not seconds, so at 60 fps gmstime's 32 frames last about
		// half a second.
		Application.targetFrameRate=60;
		siso.Play();
		WordsIds ();
	}
	public virtual void Update (){
		// The tap is cleared at once, so each early return below throws it away instead of keeping
		// it for a later frame.
		int tap=tapup;tapup=0;
		if(gmstime>0){
			gmstime=gmstime-1;
			// The leaderboard button shows its "_b" texture until this countdown ends.
			if(gmstime==0){
				board=Resources.Load("textures/main/liderboard_a")as Texture2D;
			}
			// Starting from 32, only the first three frames (31, 30, 29) return here.
			if(gmstime>28)return;
		}
		if(state==9){
			if(ourtime>0){
				ourtime=ourtime-1;
				if(ourtime==0){
					// -1 stops the countdown from firing again.
					state=0;ourtime=-1;
				}
			}
			if(state==9)return;
		}
		// This unwinds SetAnim. It subtracts the same steps in reverse (…, 12, 6), so sho lands
		// back where SetAnim started.
		if(shy>0){
			sho=sho-shy;shy-=6;
		}


		//the tap of the frame before: the buttons in its OnGUI came after this Update
		if(tap==1){
			// A bottom button was pressed in the last OnGUI, so its release must not also start
			// free mode.
			if(state==7)return;
			SetFreeMode();
		}
		if(Input.GetMouseButtonUp (0))tapup=1;
		if(butid>0){
			// The button grows by 6 a frame up to 36, then shrinks back. The scene loads on the
			// frame it returns to 0, about 12 frames after the press.
			switch(dir){
			case 1:
				if(bxy<36)bxy+=6;if(bxy==36)dir=-1;
				break;
			case -1:
				if(bxy>0)bxy-=6;
				break;
			}
		
			switch(butid){
			case 1:
				b1xy=bxy;if(bxy==0){Application.LoadLevel("MissionScene");}
				break;
			case 2:
				b2xy=bxy;if(bxy==0){Application.LoadLevel("SelectScreen");}
				break;
			case 3:
				b3xy=bxy;if(bxy==0){Application.LoadLevel("StoreScene");}
				break;
			}
			// Resets the animation so another press can start it.
			if(dir==-1 && bxy==0){
				dir=1;butid=0;}}
		if(Input.GetKeyDown(KeyCode.Escape))Application.Quit();
	}
	void SetFreeMode(){
		Caching.CleanCache();
		PlayerPrefs.SetInt("missid",-1);
		Application.LoadLevel("GameScreen");
	}
	public virtual void OnGUI (){
		if(state==9)return;
		// With backgrounds cleared, each GUI.Button is an invisible hit area over a texture drawn
		// by hand.
		GUI.skin.button.normal.background=null;
		GUI.skin.button.active.background=null;
		GUI.skin.button.hover.background=null;
		GUI.skin.label.font=fnt;
		GUI.skin.label.fontSize=fnt28;

		// The top panels slide in from above (offset -sho), while the bottom row uses +sho.
		GUI.BeginGroup(new Rect(0,-sho,Screen.width,Screen.height));
		// Top panels are scaled as Screen.width*texture.width/640, with height keeping the
		// texture's aspect ratio.
		int fnth=Screen.width*score.width/640,fntv=fnth*score.height/score.width;
		GUI.BeginGroup(new Rect(Screen.width/32,Screen.width/32,fnth,fntv));
		GUI.DrawTexture(new Rect (0,0,fnth,fntv),score);
		GUI.skin.label.alignment=TextAnchor.LowerLeft;
		GUI.skin.label.normal.textColor=new Color32(6,77,111,255);
		// Each label is drawn twice: a dark copy offset by 2 pixels, then the light copy on top as
		// a shadow.
		GUI.Label(new Rect(fnth/12,-fntv/32+2,fnth,fntv/2),txts[0]);
		GUI.skin.label.normal.textColor=Color.white;
		GUI.Label(new Rect(fnth/12+2,-fntv/32,fnth,fntv/2),txts[0]);
		GUI.skin.label.alignment=TextAnchor.MiddleCenter;
		GUI.skin.label.normal.textColor=new Color32(6,77,111,255);
		GUI.Label(new Rect(0,fntv/2-fntv/16+2,fnth,fntv/2),""+rcrd);
		GUI.skin.label.normal.textColor=new Color32(255,225,0,255);
		GUI.Label(new Rect(2,fntv/2-fntv/16,fnth,fntv/2),""+rcrd);
		GUI.EndGroup();
		fnth=Screen.width*daily.width/640;fntv=fnth*daily.height/daily.width;
		GUI.BeginGroup(new Rect(dth-fnth/2,Screen.width/32,fnth,fntv));
		GUI.DrawTexture(new Rect (0,0,fnth,fntv),daily);
		GUI.skin.label.alignment=TextAnchor.MiddleCenter;
		GUI.skin.label.normal.textColor=new Color32(6,77,111,255);
		GUI.Label(new Rect(0,2,fnth,fntv),txts[1]);
		GUI.skin.label.normal.textColor=Color.white;
		GUI.Label(new Rect(2,0,fnth,fntv),txts[1]);
		
		if(GUI.Button(new Rect(0,0,fnth,fntv),"")){
			// WordsIds first refreshes the daily word, then WordSet takes over. The "play" child
			// is destroyed here because SetLanguage, called again from BackWordSet, creates a new
			// one.
			WordsIds();state=9;gameObject.AddComponent("WordSet");
			btnso.Play();GameObject.Destroy(this.transform.Find("play").gameObject);
		}
		GUI.EndGroup();
		fnth=Screen.width*options.width/640;fntv=fnth*options.height/options.width;
		GUI.skin.label.fontSize=fnt24;
		GUI.BeginGroup(new Rect(Screen.width-fnth,Screen.width/32,fnth,fntv));
		GUI.DrawTexture(new Rect (0,0,fnth,fntv),options);
		GUI.skin.label.alignment=TextAnchor.MiddleCenter;
		GUI.skin.label.normal.textColor=new Color32(6,77,111,255);
		GUI.Label(new Rect(0,fntv/3*2+2,fnth,fntv/3),txts[2]);
		GUI.skin.label.normal.textColor=Color.white;
		GUI.Label(new Rect(2,fntv/3*2,fnth,fntv/3),txts[2]);
		
	
		if(GUI.Button(new Rect(0,0,fnth,fntv),"")){
			// Options runs while the menu hides, and BackOpps restores it.
			state=9;gameObject.AddComponent("Options");
			btnso.Play();GameObject.Destroy(this.transform.Find("play").gameObject);
		}
		GUI.EndGroup();

		fnth=Screen.width*board.width/640;fntv=fnth*board.height/board.width;
		GUI.skin.label.fontSize=fnt24;
		GUI.BeginGroup(new Rect(Screen.width-fnth,Screen.width/32+fntv+fntv/4,fnth,fntv));
		GUI.DrawTexture(new Rect (0,0,fnth,fntv),board);
		
		
		if(GUI.Button(new Rect(0,0,fnth,fntv),"")){
			gmstime=32;btnso.Play();
			// Needs a parent transform to receive the message.
			this.transform.parent.SendMessage("ConnectForUs");
			board=Resources.Load("textures/main/liderboard_b")as Texture2D;
		}
		GUI.EndGroup();


			
		if(ufrpzz<1){
			fnth=Screen.width*pizza.width/640;fntv=fnth*pizza.height/pizza.width;
			GUI.skin.label.fontSize=fnt28;
			// Places the panel below the options panel, using options' scaled height plus 1.5
			// times this panel's height.
			GUI.BeginGroup(new Rect(Screen.width-Screen.width/32-fnth,Screen.width/16+Screen.width*options.width/640*options.height/options.width+fntv*3/2,fnth,fntv));
			GUI.DrawTexture(new Rect (0,0,fnth,fntv),pizza);
			GUI.skin.label.alignment=TextAnchor.MiddleCenter;
			GUI.skin.label.normal.textColor=new Color32(6,77,111,255);
			GUI.Label(new Rect(0,2,fnth,fntv/2),txts[3]);
			GUI.skin.label.normal.textColor=Color.white;
			GUI.Label(new Rect(2,0,fnth,fntv/2),txts[3]);
			GUI.skin.label.normal.textColor=new Color32(6,77,111,255);
			GUI.Label(new Rect(fnth/2+fnth/16,fntv/3+fntv/16+2,fnth/2,fntv/2),"1");
			GUI.skin.label.normal.textColor=Color.white;
			GUI.Label(new Rect(fnth/2+fnth/16+2,fntv/3+fntv/16,fnth/2,fntv/2),"1");
	
			if((GUI.Button(new Rect(0,0,fnth,fntv),""))){
				gmstime=32;btnso.Play();
				// After the ad, SetHeeyFreePizza sets ufrpzz to 1, which hides this panel.
				if(ufrpzz==0)this.transform.SendMessage("ShowHeyzap");
				}
			GUI.EndGroup();}
		GUI.EndGroup();
		GUI.BeginGroup(new Rect(0,sho,Screen.width,Screen.height));
		fnth=Screen.width*mission.width/768;fntv=fnth*mission.height/mission.width;
		// The texture is enlarged by b1xy and shifted by half of that so it grows around its
		// centre. The hit rectangle stays unscaled.
		GUI.DrawTexture(new Rect(Screen.width/64-b1xy/2,+Screen.height-Screen.width/64-fntv-b1xy/2,fnth+b1xy,fntv+b1xy),mission);
		if(GUI.Button(new Rect(Screen.width/64,+Screen.height-Screen.width/64-fntv,fnth,fntv),"")){
			state=7;butid=1;btnso.Play();
		}
		GUI.DrawTexture(new Rect(Screen.width/64-b1xy/2,+Screen.height-Screen.width/64-fntv-b1xy/2,fnth+b1xy,fntv+b1xy),text1);
		
		// Bottom buttons use a /768 scale. The leftover width is split into two equal gaps.
		int gap=(Screen.width-Screen.width/32-(mission.width+shop.width+cselect.width)*Screen.width/768)/2;
		// fnth now holds the middle button's x. For width 768 with mission, shop and cselect
		// widths 200, 200 and 240, gap=(768-24-640)/2=52 and x=12+200+52+1=265.
		fnth=Screen.width/64+fnth+gap+1;
		int fnth2=Screen.width*cselect.width/768,fntv2=fnth2*cselect.height/cselect.width;
		GUI.DrawTexture(new Rect (fnth-b2xy/2,+Screen.height-Screen.width/32-fntv2-b2xy/2,fnth2+b2xy,fntv2+b2xy),cselect);
		if(GUI.Button(new Rect (fnth,+Screen.height-Screen.width/32-fntv2,fnth2,fntv2),"")){
			state=7;butid=2;btnso.Play();
		}
		GUI.DrawTexture(new Rect (fnth-b2xy/2,+Screen.height-Screen.width/32-fntv2-b2xy/2,fnth2+b2xy,fntv2+b2xy),text2);

	
		fnth=Screen.width*shop.width/768;fntv=fnth*shop.height/shop.width;
		GUI.DrawTexture(new Rect(Screen.width-Screen.width/64-fnth-b3xy/2,+Screen.height-Screen.width/64-fntv-b3xy/2,fnth+b3xy,fntv+b3xy),shop);
		if(GUI.Button(new Rect(Screen.width-Screen.width/64-fnth,+Screen.height-Screen.width/64-fntv,fnth,fntv),"")){
			state=7;butid=3;btnso.Play();
		}
		GUI.DrawTexture(new Rect(Screen.width-Screen.width/64-fnth-b3xy/2,+Screen.height-Screen.width/64-fntv-b3xy/2,fnth+b3xy,fntv+b3xy),text3);
		GUI.EndGroup();
	}
	void SetFonts(){
		// Picks the two label sizes from three width bands: above 1000, above 700, and the rest.
		if(Screen.width>1000){
			fnt28=56;
			fnt24=44;
		}else if(Screen.width>700){
			fnt28=40;
			fnt24=32;
		}else{
			fnt28=24;
			fnt24=18;
		}
		SetLanguage ();
	}
	void SetAnim(){
		bool loopAn=false;
		// Runs in one call, not across frames. It grows the step by 6 until sho reaches a quarter
		// of the screen height. For height 480, the steps 6…36 give sho=126 and shy=36, which
		// Update then unwinds frame by frame.
		while(loopAn==false){
			shy+=6;sho+=shy;
			if(sho>=Screen.height/4)loopAn=true;

		}
	}
	public virtual void BackOpps(){
		// Removes the Options component, shows ocon again, and rebuilds labels in case the
		// language changed. This also recreates "play" and replays the slide.
		GameObject.Destroy(this.GetComponent("Options"));
		ocon.SetActive(true);
		SetLanguage();
		state=0;
		PlaySos(2);
	}
	public virtual void BackWordSet(){
		GameObject.Destroy(this.GetComponent("WordSet"));
		ocon.SetActive(true);
		SetLanguage();
		state=0;
		PlaySos(2);
	}
	/// <summary>
	/// 1 plays btnso, 2 plays siso, and 3 plays both.
	/// </summary>
	public virtual void PlaySos(int sope){
		switch(sope){
		case 1:
			btnso.Play();
			break;
		case 2:
			siso.Play();
			break;
		case 3:
			btnso.Play();
			siso.Play();
			break;}
	}
	/// <summary>
	/// 0 sets both sources to 0.7 volume and 1 mutes them. Other values change nothing.
	/// </summary>
	public virtual void SetFx(int fx){
		switch(fx){
		case 0:
			btnso.volume=.7f;
			siso.volume=.7f;
			break;
		case 1:
			btnso.volume=0f;
			siso.volume=0f;
			break;}
	}
	void SetLanguage(){
		txts=new string[4];
		// Value 1 uses texture folder 0 and the calibri font. 0 or any unlisted value falls to the
		// default branch, which uses folder 1.
		int lan=PlayerPrefs.GetInt("lan");
		switch(lan){
		case 1:
			txts[0]="Skor";
			txts[1]="Günlük Görev";
			txts[2]="Ayarlar";
			txts[3]="Bedava";
			text1= Resources.Load("textures/main/0/mis")as Texture2D;
			text2= Resources.Load("textures/main/0/sel")as Texture2D;
			text3= Resources.Load("textures/main/0/duk")as Texture2D;
			break;
		case 2:
			txts[0]="Partitur";
			txts[1]="Mission";
			txts[2]="Option";
			txts[3]="kostenlos";
			text1= Resources.Load("textures/main/2/mis")as Texture2D;
			text2= Resources.Load("textures/main/2/sel")as Texture2D;
			text3= Resources.Load("textures/main/2/duk")as Texture2D;
			break;
		case 3:
			txts[0]="Puntuación";
			txts[1]="Misión";
			txts[2]="Opción";
			txts[3]="Libre";
			text1= Resources.Load("textures/main/3/mis")as Texture2D;
			text2= Resources.Load("textures/main/3/sel")as Texture2D;
			text3= Resources.Load("textures/main/3/duk")as Texture2D;
			break;
		case 4:
			txts[0]="Punteggio";
			txts[1]="Missione";
			txts[2]="Opzione";
			txts[3]="Libero";
			text1= Resources.Load("textures/main/4/mis")as Texture2D;
			text2= Resources.Load("textures/main/4/sel")as Texture2D;
			text3= Resources.Load("textures/main/4/duk")as Texture2D;
			break;
		case 5:
			txts[0]="оценка";
			txts[1]="миссия";
			txts[2]="вариант";
			txts[3]="бесплатно";
			text1= Resources.Load("textures/main/5/mis")as Texture2D;
			text2= Resources.Load("textures/main/5/sel")as Texture2D;
			text3= Resources.Load("textures/main/5/duk")as Texture2D;
			break;
		case 6:
			txts[0]="评分";
			txts[1]="每日任务";
			txts[2]="选项";
			txts[3]="免费";
			text1= Resources.Load("textures/main/6/mis")as Texture2D;
			text2= Resources.Load("textures/main/6/sel")as Texture2D;
			text3= Resources.Load("textures/main/6/duk")as Texture2D;
			break;
		case 7:
			txts[0]="スコア";
			txts[1]="毎日の仕事";
			txts[2]="オプション";
			txts[3]="無料で";
			text1= Resources.Load("textures/main/7/mis")as Texture2D;
			text2= Resources.Load("textures/main/7/sel")as Texture2D;
			text3= Resources.Load("textures/main/7/duk")as Texture2D;
			break;
		case 8:
			txts[0]="점수";
			txts[1]="매일 작업";
			txts[2]="옵션";
			txts[3]="무료";
			text1= Resources.Load("textures/main/8/mis")as Texture2D;
			text2= Resources.Load("textures/main/8/sel")as Texture2D;
			text3= Resources.Load("textures/main/8/duk")as Texture2D;
			break;
		default:
			txts[0]="Score";
			txts[1]="Daily Task";
			txts[2]="Options";
			txts[3]="Get";
			text1= Resources.Load("textures/main/1/mis")as Texture2D;
			text2= Resources.Load("textures/main/1/sel")as Texture2D;
			text3= Resources.Load("textures/main/1/duk")as Texture2D;
			break;
		}
		// A new "play" child is created on every call, which is why each opening of an overlay
		// destroys the existing one first.
		GameObject play=(GameObject)Instantiate(Resources.Load("objects/play"));
		play.transform.parent=this.transform;
		play.transform.name ="play";
		play.transform.localPosition=new Vector3 (0,-2.25f,8);
		play.transform.localRotation=Quaternion.identity;
		Quaternion rot=play.transform.localRotation;
		rot.eulerAngles=new Vector3 (0,0,0);
		play.transform.localRotation=rot;
		switch(lan){
		case 1:
			fnt= Resources.Load("fonts/calibri") as Font;
			break;
		default:
			fnt= Resources.Load("fonts/fnt") as Font;
			break;}
		// Starts the slide-in from the offset built by SetAnim.
		SetAnim();
	}
	void WordsIds(){
		string date=DateTime.Now.ToString("dd/MM/yyyy");
		// The stored date is compared as a dd/MM/yyyy string, so the reset below happens at most
		// once per calendar day.
		if (PlayerPrefs.GetString ("worddate").Equals (date)) {
		}else{
			// The day of the month, 1 to 31, picks the word in SaveWordIds.
			int id = System.DateTime.Now.Day;
			PlayerPrefs.SetInt ("wordid", id);
			SaveWordIds (id);
			PlayerPrefs.SetString ("worddate", date);
			PlayerPrefs.SetInt ("watched",0);
			// Re-enables the free-pizza panel for the new day.
			PlayerPrefs.SetInt ("ufreepzz",0);
		}
	}
	public virtual void GetOurGames(){
		state=9;
		btnso.Play();
	}
	public virtual void OpenediAdd(){
		state=9;
	}
	public virtual void ClosediAdd(){
		btnso.Play();
		// State 9 ends two frames later, through Update's countdown.
		ourtime=2;
	}
	public virtual void GetPS(){
		// Ends state 9 after four frames, without playing a sound.
		ourtime=4;
	}
	void SaveWordIds(int type){
		switch(type){
		case 0:PlayerPrefs.SetString("word","boy");break;
		case 1:PlayerPrefs.SetString("word","game");break;
		case 2:PlayerPrefs.SetString("word","crazy");break;
		case 3:PlayerPrefs.SetString("word","bike");break;
		case 4:PlayerPrefs.SetString("word","run");break;
		case 5:PlayerPrefs.SetString("word","child");break;
		case 6:PlayerPrefs.SetString("word","super");break;
		case 7:PlayerPrefs.SetString("word","race");break;
		case 8:PlayerPrefs.SetString("word","money");break;
		case 9:PlayerPrefs.SetString("word","google");break;
		case 10:PlayerPrefs.SetString("word","arcade");break;
		case 11:PlayerPrefs.SetString("word","action");break;
		case 12:PlayerPrefs.SetString("word","play");break;
		case 13:PlayerPrefs.SetString("word","most");break;
		case 14:PlayerPrefs.SetString("word","driver");break;
		case 15:PlayerPrefs.SetString("word","cool");break;
		case 16:PlayerPrefs.SetString("word","sport");break;
		case 17:PlayerPrefs.SetString("word","pizza");break;
		case 18:PlayerPrefs.SetString("word","week");break;
		case 19:PlayerPrefs.SetString("word","month");break;
		case 20:PlayerPrefs.SetString("word","speed");break;
		case 21:PlayerPrefs.SetString("word","gift");break;
		case 22:PlayerPrefs.SetString("word","year");break;
		case 23:PlayerPrefs.SetString("word","birds");break;
		case 24:PlayerPrefs.SetString("word","hour");break;
		case 25:PlayerPrefs.SetString("word","summer");break;
		case 26:PlayerPrefs.SetString("word","funny");break;
		case 27:PlayerPrefs.SetString("word","city");break;
		case 28:PlayerPrefs.SetString("word","bridge");break;
		case 29:PlayerPrefs.SetString("word","road");break;
		case 30:PlayerPrefs.SetString("word","winter");break;
		case 31:PlayerPrefs.SetString("word","spring");break;
		}
		// Clears "useword" each time a new word is stored.
		PlayerPrefs.SetInt("useword",0);
	}
	public virtual void SetHeeyFreePizza(){
		int pizza=PlayerPrefs.GetInt("pizza");
		pizza++;
		PlayerPrefs.SetInt("pizza",pizza);
		// Also updates the field, so OnGUI hides the free-pizza panel right away instead of after
		// a reload.
		GameObject.Destroy(this.GetComponent("HeeeyZapMain"));
		PlayerPrefs.SetInt("ufreepzz",1);
		ufrpzz=1;
	}
	public virtual void Main(){
	}
}
