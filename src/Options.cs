/*
 * Draws an options screen with Unity's immediate-mode GUI: a panel with music and sound-effect
 * toggles and a language row, a home button, and a second page listing nine languages. Start loads
 * textures, then SetFonts picks font sizes, SetLanguage fills the txts table from the saved "lan"
 * preference, and SetAnim pushes the offset sho past the screen width so Update can slide the
 * screen back in. OnGUI moves the panel up and the home button down by sho, so one counter drives
 * both entrance and exit. Settings persist in the PlayerPrefs keys "Music", "Fx" and "lan", and
 * sounds go to other components through SendMessage.
 */
using UnityEngine;

[System.Serializable]
public class Options : MonoBehaviour {
	private Texture2D zemin;
	private Texture2D cap;
	private Texture2D home;
	private Texture2D chek1;
	private Texture2D chek2;
	private Texture2D tarea;
	private Texture2D che0;
	private Texture2D che1;
	private Font fnt;
	/// <summary>
	/// Slide mode read by Update: 0 eases sho back toward 0 while shy is positive, 1 accelerates
	/// sho outward until it reaches Screen.width.
	/// </summary>
	private int shose = 0;
	/// <summary>
	/// Per-frame step added to or taken from sho; it grows or shrinks by 8 each frame.
	/// </summary>
	private int shy = 0;
	/// <summary>
	/// Vertical offset in pixels applied in opposite directions to the panel group and the
	/// home-button group in OnGUI.
	/// </summary>
	private int sho = 0;
	/// <summary>
	/// Selects the page: 0 draws the options panel, 1 draws the language list; set by SetLanPage
	/// and SetOppPage.
	/// </summary>
	private int islan = 0;
	private int fnt40;
	private int fnt32;
	private int fnt24;
	/// <summary>
	/// Sixteen slots: 0 to 4 are menu labels, 5 the language page title, 6 to 14 the nine language
	/// names and 15 the back label.
	/// </summary>
	private string[] txts;
	private int lanid = 0;
	/// <summary>
	/// Mirror of the "Music" preference as 0 or 1, flipped by the toggle button before SetAct saves
	/// it.
	/// </summary>
	private int mupe = 0;
	private int fxpe = 0;
	
	public void Start () {
		zemin = (Texture2D)Resources.Load("textures/opps/zemin");
		cap = (Texture2D)Resources.Load("textures/opps/upred");
		home = (Texture2D)Resources.Load("textures/opps/home");
		tarea = (Texture2D)Resources.Load("textures/end/sarea");
		SetFonts();
		// Any stored value other than 1, including an absent key read as 0, counts as 0.
		mupe = PlayerPrefs.GetInt("Music") == 1 ? 1 : 0;
		fxpe = PlayerPrefs.GetInt("Fx") == 1 ? 1 : 0;
		if(PlayerPrefs.GetInt("Music") == 1)chek1 = (Texture2D)Resources.Load("textures/opps/off");
		else chek1 = (Texture2D)Resources.Load("textures/opps/on");
		if(PlayerPrefs.GetInt("Fx") == 1)chek2 = (Texture2D)Resources.Load("textures/opps/off");
		else chek2 = (Texture2D)Resources.Load("textures/opps/on");
	}
	
	public void Awake(){
		transform.SendMessage("PlaySos",2);
	}
	
	public void Update () {
		if(shose==0){
			if(shy>0){
				// Because the steps shrink by 8 in the same sequence SetAnim grew them, sho
				// returns to its start: with width 100, SetAnim leaves sho 120 and shy 40, then
				// frames give 80, 48, 24, 8, 0.
				sho-=shy;
				shy-=8;
			}
		}else if(shose==1){
			shy+=8;
			sho+=shy;
			// The check runs on every frame in mode 1, so the message is sent on each frame once
			// sho has passed the width.
			if(sho>=Screen.width)SendMessage("BackOpps");
		}
		if(Input.GetKeyDown(KeyCode.Escape)){
			// Starting at 1 with shy already 0 from the intro, the exit accelerates by 8 per
			// frame, the same path the home button uses.
			sho = 1;
			shose = 1;
			transform.SendMessage("PlaySos",3);
		}
	}
	
	public void OnGUI () 
	{
		GUI.Box(new Rect (0,0,Screen.width,Screen.height), "");
		GUI.Box(new Rect (0,0,Screen.width,Screen.height), "");
		GUI.Box(new Rect (0,0,Screen.width,Screen.height), "");
		
		// Clearing these backgrounds leaves buttons as invisible hit areas laid over the textures
		// drawn beneath them.
		GUI.skin.button.normal.background=null;
		GUI.skin.button.active.background=null;
		GUI.skin.button.hover.background=null;
		
		GUI.skin.label.font=fnt;
		GUI.BeginGroup (new Rect (0,-sho,Screen.width,Screen.height));
		// Panel width scales the texture against a 768-pixel reference, minus a sixteenth of the
		// screen: width 768 and texture 600 give 600 - 48 = 552, with the height kept to the
		// texture's aspect ratio by integer division.
		int txtrwidth = Screen.width*zemin.width/768;
		txtrwidth -= Screen.width/16;
		int txtrheight = txtrwidth*zemin.height/zemin.width;
		
		GUI.skin.label.fontSize = fnt40;
		GUI.BeginGroup (new Rect (Screen.width/2-txtrwidth/2,Screen.height/2-Screen.height/32-txtrheight/2,txtrwidth,txtrheight));
		GUI.DrawTexture(new Rect(0,0,txtrwidth,txtrheight),zemin);
		
		int icnwidth = Screen.width*cap.width/768;
		int icnheight = icnwidth*cap.height/cap.width;
		GUI.DrawTexture(new Rect(txtrwidth/2-icnwidth/2,txtrheight/64,icnwidth,icnheight),cap);
		GUI.skin.label.alignment=TextAnchor.MiddleCenter;
		
		if(islan == 1){
			// Each label is drawn twice, first in dark blue shifted by 2 pixels and then in white,
			// so the dark copy shows as a shadow.
			GUI.skin.label.normal.textColor = new Color32(6,77,111,255);
			GUI.Label(new Rect (txtrwidth/2-icnwidth/2,-txtrheight/64+2,icnwidth,icnheight),txts[5]);
			GUI.skin.label.normal.textColor = Color.white;
			GUI.Label(new Rect (txtrwidth/2-icnwidth/2+2,-txtrheight/64,icnwidth,icnheight),txts[5]);
			
			GUI.skin.label.fontSize = fnt32;
			int txt = Screen.width*tarea.width/768;
			int tyt = txt*tarea.height/tarea.width;
			
			icnwidth = Screen.width*che0.width/768;
			icnheight = icnwidth*che0.height/che0.width;
			
			// Rows i = 1 to 9 map to lanid 0 to 8 and names txts[6] to txts[14]; each row is tyt
			// plus an eighth of it apart, and the -5 offset puts row 5 at half the panel height
			// plus half a row.
			for(int i=1;i<10;i++){
				int themar = tyt+tyt/8;
				GUI.DrawTexture(new Rect (txtrwidth/2-txtrwidth/8,txtrheight/2-(themar*5)+(themar*i)+tyt/2,txt,tyt),tarea);
				GUI.skin.label.normal.textColor = Color.white;
				GUI.Label(new Rect (txtrwidth/2-txtrwidth/8,txtrheight/2-(themar*5)+(themar*i)+tyt/2,txt,tyt),txts[5+i]);
				// che0 and che1 are loaded only by SetLanPage, which always runs before this page
				// can be shown.
				if(lanid == i-1) GUI.DrawTexture(new Rect (txtrwidth/2-txtrwidth/8-icnheight-icnheight/4,txtrheight/2-(themar*5)+(themar*i)+tyt/2,icnwidth,icnheight),che1);
				else GUI.DrawTexture(new Rect (txtrwidth/2-txtrwidth/8-icnheight-icnheight/4,txtrheight/2-(themar*5)+(themar*i)+tyt/2,icnwidth,icnheight),che0);
				// The hit area spans the check mark and the name box, so tapping either selects
				// the language.
				if(GUI.Button(new Rect (txtrwidth/2-txtrwidth/8-icnheight-icnheight/4,txtrheight/2-(themar*5)+(themar*i)+tyt/2,txt+icnwidth,tyt), "")){
					lanid = i-1;
					// Only the back label changes at once; the full string table and font wait for
					// SetOppPage to save lanid and rerun SetLanguage.
					SetPage();
				}
			}
		}else{
			GUI.skin.label.normal.textColor = new Color32(6,77,111,255);
			GUI.Label(new Rect (txtrwidth/2-icnwidth/2,-txtrheight/64+2,icnwidth,icnheight),txts[0]);
			GUI.skin.label.normal.textColor = Color.white;
			GUI.Label(new Rect (txtrwidth/2-icnwidth/2+2,-txtrheight/64,icnwidth,icnheight),txts[0]);
			
			GUI.skin.label.fontSize = fnt32;
			int txt = Screen.width*chek1.width/768;
			int tyt = txt*chek1.height/chek1.width;
			
			GUI.skin.label.alignment=TextAnchor.MiddleRight;
			GUI.skin.label.normal.textColor = new Color32(6,77,111,255);
			GUI.Label(new Rect (-txtrwidth/16,txtrheight/2-tyt-tyt/2+2,txtrwidth/2-Screen.width/16,tyt),txts[1]);
			GUI.skin.label.normal.textColor = Color.white;
			GUI.Label(new Rect (-txtrwidth/16+2,txtrheight/2-tyt-tyt/2,txtrwidth/2-Screen.width/16,tyt),txts[1]);
			GUI.DrawTexture(new Rect (txtrwidth/2-txtrwidth/16,txtrheight/2-tyt-tyt/2,txt,tyt),chek1);
			if(GUI.Button(new Rect (txtrwidth/2-txtrwidth/16,txtrheight/2-tyt-tyt/2,txt,tyt), "")) {
				// The flag is flipped before SetAct, which chooses the texture and stored value
				// from its new state.
				if(mupe == 0)mupe = 1;
				else mupe = 0;
				SetAct(1);
			}
			
			txt = Screen.width*chek2.width/768;
			tyt = txt*chek2.height/chek2.width;
			GUI.skin.label.normal.textColor = new Color32(6,77,111,255);
			GUI.Label(new Rect (-txtrwidth/16,txtrheight/2+2,txtrwidth/2-Screen.width/16,tyt),txts[2]);
			GUI.skin.label.normal.textColor = Color.white;
			GUI.Label(new Rect (-txtrwidth/16+2,txtrheight/2,txtrwidth/2-Screen.width/16,tyt),txts[2]);
			GUI.DrawTexture(new Rect (txtrwidth/2-txtrwidth/16,txtrheight/2,txt,tyt),chek2);
			if(GUI.Button(new Rect (txtrwidth/2-txtrwidth/16,txtrheight/2,txt,tyt), "")) {
				if(fxpe == 0)fxpe = 1;
				else fxpe = 0;
				SetAct(2);
			}
			
			GUI.skin.label.normal.textColor = new Color32(6,77,111,255);
			GUI.Label(new Rect (-txtrwidth/16,txtrheight/2+tyt+tyt/2+2,txtrwidth/2-Screen.width/16,tyt),txts[3]);
			GUI.skin.label.normal.textColor = Color.white;
			GUI.Label(new Rect (-txtrwidth/16+2,txtrheight/2+tyt+tyt/2,txtrwidth/2-Screen.width/16,tyt),txts[3]);
			
			txt = Screen.width*tarea.width/768;
			tyt = txt*tarea.height/tarea.width;
			GUI.DrawTexture(new Rect (txtrwidth/2-txtrwidth/16,txtrheight/2+tyt+tyt/2,txt,tyt),tarea);
			GUI.skin.label.alignment=TextAnchor.MiddleCenter;
			GUI.skin.label.normal.textColor = new Color32(6,77,111,255);
			// Shows the name of the current language from slots 6 to 14, indexed by lanid.
			GUI.Label(new Rect (txtrwidth/2-txtrwidth/16,txtrheight/2+tyt+tyt/2+2,txtrwidth/2-Screen.width/16,tyt),txts[6+lanid]);
			GUI.skin.label.normal.textColor = Color.white;
			GUI.Label(new Rect (txtrwidth/2-txtrwidth/16+2,txtrheight/2+tyt+tyt/2,txtrwidth/2-Screen.width/16,tyt),txts[6+lanid]);
			
			if(GUI.Button(new Rect (txtrwidth/2-txtrwidth/16+2,txtrheight/2+tyt+tyt/2,txtrwidth/2-Screen.width/16,tyt), ""))
				SetLanPage();
			
		}
		GUI.EndGroup();
		GUI.EndGroup();
		
		GUI.skin.label.fontSize = fnt24;
		GUI.BeginGroup (new Rect (0,sho,Screen.width,Screen.height));
		if(islan==1){
			
			// The back button on the language page is sized against 864 rather than 768, so it
			// comes out slightly smaller than the home button.
			icnwidth = Screen.width*home.width/864;
			icnheight = icnwidth*home.height/home.width;
			GUI.BeginGroup (new Rect (Screen.width/2-txtrwidth/2,Screen.height/2-txtrwidth/64+txtrheight/2,icnwidth,icnheight));
			GUI.DrawTexture(new Rect(0,0,icnwidth,icnheight),home);
			GUI.skin.label.normal.textColor = Color.white;
			GUI.Label(new Rect (2,icnheight/2,icnwidth,icnheight/2),txts[15]);
			if(GUI.Button(new Rect (0,0,icnwidth,icnheight), " ")){
				transform.SendMessage("PlaySos",3);
				// SetOppPage reruns SetLanguage and with it SetAnim, so returning replays the
				// slide-in.
				SetOppPage();
			}
			GUI.EndGroup();
		}else{
		icnwidth = Screen.width*home.width/768;
		icnheight = icnwidth*home.height/home.width;
		GUI.skin.label.alignment=TextAnchor.MiddleCenter;
		GUI.BeginGroup (new Rect (Screen.width/2-txtrwidth/2,Screen.height/2-Screen.height/16+txtrheight/2,icnwidth,icnheight));
		GUI.DrawTexture(new Rect(0,0,icnwidth,icnheight),home);
			GUI.skin.label.normal.textColor = Color.white;
			GUI.Label(new Rect (2,icnheight/2,icnwidth,icnheight/2),txts[4]);
		if(GUI.Button(new Rect (0,0,icnwidth,icnheight), " ")){
			sho = 1;
			shose = 1;
			// Swaps in a pressed-state image for the rest of the exit slide.
			home = (Texture2D)Resources.Load("textures/opps/homef");
			transform.SendMessage("PlaySos",3);
		}
		GUI.EndGroup();
		}
		GUI.EndGroup();
	}
	
	private void SetFonts(){
		// Thresholds by screen width: 800 pixels falls in the middle band, giving sizes 56, 44 and
		// 36.
		if(Screen.width > 1000){
			fnt40 = 80;
			fnt32 = 64;
			fnt24 = 44;
		}else if(Screen.width > 700){
			fnt40 = 56;
			fnt32 = 44;
			fnt24 = 36;
		}else{
			fnt40 = 40;
			fnt32 = 32;
			fnt24 = 22;
		}
		// Chained here so the string table and slide offset are ready before the first OnGUI call.
		SetLanguage();
	}
	
	private void SetLanguage(){
	//0. English, 1. Türkçe, 2. Deutsch, 3. Spanisch/española, 4. Italiano
	//5. Русский, 6. Chinese, 7. Japanese, 8. Korean
		txts = new string[16];
		lanid = PlayerPrefs.GetInt("lan");
		switch(lanid){
			case 1: 
			txts[0] = "Ayarlar"; txts[1] = "Müzik"; txts[2] = "Ses Fx"; txts[3] = "Dil";
			txts[4] = "Ana Menü"; txts[5] = "Diller"; txts[15] = "Geri";
			break;
			case 2: 
			txts[0] = "Option"; txts[1] = "Music"; txts[2] = "Sound Fx"; txts[3] = "Sprache";
			txts[4] = "Zuhause"; txts[5] = "Sprache"; txts[15] = "Zurück";
			break;
			case 3: 
			txts[0] = "Opción"; txts[1] = "Music"; txts[2] = "Sound Fx"; txts[3] = "Idioma";
			txts[4] = "Casa"; txts[5] = "Idioma"; txts[15] = "Espalda";
			break;
			case 4: 
			txts[0] = "Opzione"; txts[1] = "Music"; txts[2] = "Sound Fx"; txts[3] = "Lingua";
			txts[4] = "Casa"; txts[5] = "Lingua"; txts[15] = "Indietro";
			break;
			case 5: 
			txts[0] = "вариант"; txts[1] = "Music"; txts[2] = "Sound Fx"; txts[3] = "язык";
			txts[4] = "домой"; txts[5] = "язык"; txts[15] = "назад";
			break;
			case 6: 
			txts[0] = "选项"; txts[1] = "Music"; txts[2] = "Sound Fx"; txts[3] = "语言";
			txts[4] = "家"; txts[5] = "语言"; txts[15] = "回";
			break;
			case 7: 
			txts[0] = "オプション"; txts[1] = "Music"; txts[2] = "Sound Fx"; txts[3] = "言語";
			txts[4] = "ホーム"; txts[5] = "言語"; txts[15] = "バック";
			break;
			case 8: 
			txts[0] = "옵션"; txts[1] = "Music"; txts[2] = "Sound Fx"; txts[3] = "언어";
			txts[4] = "홈"; txts[5] = "언어"; txts[15] = "다시";
			break;
			default: 
			txts[0] = "Options"; txts[1] = "Music"; txts[2] = "Sound Fx"; txts[3] = "Language";
			txts[4] = "Home"; txts[5] = "Languages"; txts[15] = "Back";
			break;
		}
		txts[6]="English";
		txts[7]="Türkçe";
		txts[8]="German";
		txts[9]="Spanish";
		txts[10]="Italian";
		txts[11]="Russian";
		txts[12]="Chinese";
		txts[13]="japanese";
		txts[14]="Korean";
		// Only lanid 1 loads a different font; every other value, including the non-Latin scripts,
		// uses the default font.
		switch(lanid){
			case 1: 
			fnt = (Font)Resources.Load("fonts/calibri");
			break;
			default: 
			fnt = (Font)Resources.Load("fonts/fnt");
			break;
		}
		SetAnim();
	}
	
	private void SetAnim(){
		bool loplas = false;
		// Runs the slide-out motion in one go without drawing, leaving sho at least Screen.width
		// and shy at its peak so Update can play it in reverse as the entrance.
		while(!loplas){
			shy+=8;
			sho+=shy;
			if(sho>=Screen.width)loplas = true;
		}
	}
	
	/// <summary>
	/// type 1 applies mupe to the music setting and type 2 applies fxpe to the effects setting,
	/// which also sends SetFx with the new value; a click sound plays for either.
	/// </summary>
	private void SetAct(int type){
		switch(type){
			case 1: 
			switch(mupe){
				case 0: 
				chek1 = (Texture2D)Resources.Load("textures/opps/on");
				PlayerPrefs.SetInt("Music",0);
				break;
				case 1: 
				// A stored 1 is paired with the off image here and in Start, so this mapping must
				// match Start's.
				chek1 = (Texture2D)Resources.Load("textures/opps/off");
				PlayerPrefs.SetInt("Music",1);
				break;
			}
			break;
			case 2: 
			switch(fxpe){
				case 0: 
				chek2 = (Texture2D)Resources.Load("textures/opps/on");
				PlayerPrefs.SetInt("Fx",0);
				transform.SendMessage("SetFx",0);
				break;
				case 1: 
				chek2 = (Texture2D)Resources.Load("textures/opps/off");
				PlayerPrefs.SetInt("Fx",1);
				transform.SendMessage("SetFx",1);
				break;
			}
			break;
		}
		transform.SendMessage("PlaySos",1);
	}
	
	private void SetLanPage(){
	islan = 1;
	zemin = (Texture2D)Resources.Load("textures/store/zemin");
	home = (Texture2D)Resources.Load("textures/select/back");
	che0 = (Texture2D)Resources.Load("textures/pause/check1");
	che1 = (Texture2D)Resources.Load("textures/pause/check2");
	}
	
	private void SetOppPage(){
	// Saving before SetLanguage matters because SetLanguage rereads lanid from this key.
	PlayerPrefs.SetInt("lan",lanid);
	islan = 0;
	zemin = (Texture2D)Resources.Load("textures/opps/zemin");
	home = (Texture2D)Resources.Load("textures/opps/home");
	SetLanguage();
	}
	
	private void SetPage(){
	// Values outside 0 to 8 match no case and leave the back label unchanged.
	switch(lanid){
		case 0: 
		txts[15] = "Back";
		break;
		case 1: 
		txts[15] = "Geri";
		break;
		case 2: 
		txts[15] = "Zurück";
		break;
		case 3: 
		txts[15] = "Espalda";
		break;
		case 4: 
		txts[15] = "Indietro";
		break;
		case 5: 
		txts[15] = "назад";
		break;
		case 6: 
		txts[15] = "回";
		break;
		case 7: 
		txts[15] = "バック";
		break;
		case 8: 
		txts[15] = "다시";
		break;
	}
	}
}//class
