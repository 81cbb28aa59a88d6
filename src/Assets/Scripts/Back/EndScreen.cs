/*
 * Shows the end-of-round screen: a panel with the player's character, a score and a collected
 * count that count up, and buttons to replay or return to the main menu. Start loads the textures
 * and calls SetFonts, which also runs SetAnim and SetLanguage, so the slide offset, texts and font
 * are ready before the first OnGUI. SetStatics supplies the final score and count. Update first
 * slides the screen into place, then runs the count-up. OnGUI draws the upper panel shifted up by
 * sho and the buttons shifted down by sho, so both halves meet as sho falls to zero.
 */
using UnityEngine;

[System.Serializable]
public class EndScreen : MonoBehaviour {
	
	//config
	private Texture2D zemin;
	private Texture2D cap;
	private Texture2D banner;
	private Texture2D sarea;
	private Texture2D garea;
	private Texture2D[] check;
	private Texture2D play;
	private Texture2D home;
	private Texture2D mychar;
	private Texture2D face;
	private Font fnt;
	private string[] texts = new string[3];
	private int[] checks = new int[3];
	/// <summary>
	/// sayid is 1 only while the counters are climbing. sayl is the step divisor set in SetStatics,
	/// so a count takes about sayl frames.
	/// </summary>
	private int gcnt,pcnt,cntsc,pscore,cntcl,pcollect,sayid,sayl;
	/// <summary>
	/// sho is the current slide offset in pixels; shy is the amount it moves on the next frame.
	/// </summary>
	private int sho,shy;
	private int fnt80,fnt40,fnt24,fnt18;
	private string[] txts;
	
	// Use this for initialization
	public virtual void Start () {
		zemin = (Texture2D) Resources.Load("textures/opps/zemin");
		banner = (Texture2D) Resources.Load("textures/end/pizza");
		sarea = (Texture2D) Resources.Load("textures/end/sarea");
		garea = (Texture2D) Resources.Load("textures/end/garea");
		play = (Texture2D) Resources.Load("textures/end/play");
		home = (Texture2D) Resources.Load("textures/opps/home");
		cap = (Texture2D) Resources.Load("textures/end/cap");
		int charId = PlayerPrefs.GetInt("scoud");
		mychar = (Texture2D) Resources.Load("textures/end/char" + charId);
		face = (Texture2D) Resources.Load("textures/end/face");
		SetFonts();
		gcnt = PlayerPrefs.GetInt("gold");
		pcnt = PlayerPrefs.GetInt("pizza");
	}
	
	public virtual void Update () {
		// Undoes SetAnim's steps in reverse. With a width of 100, SetAnim leaves sho=126 and
		// shy=36, and frames give sho 90, 60, 36, 18, 6, 0 as shy drops by 6, so the screen stops
		// exactly at zero and the count-up starts.
		if (shy > 0) {
			sho -= shy;
			shy -= 6;
			if (shy <= 0) {
				sayid = 1;
				transform.SendMessage("PlaySos",4);
			}
		}
		if (sayid == 1) {
			if (cntcl < pcollect-pcollect/sayl) cntcl += pcollect/sayl; else cntcl = pcollect;
			// With pscore=250 and sayl=16, the step is 15: cntsc goes 0, 15, ... 240, then 240 is
			// not below 235, so it jumps to 250 and counting ends.
			if (cntsc < pscore-pscore/sayl) cntsc += Mathf.Max(1,pscore/sayl); else {
				cntsc = pscore;
				cntcl = pcollect;
				sayid = 0;
			}
		}
		if (Input.GetKeyDown(KeyCode.Escape)) Application.LoadLevel("MainScreen");
	}
	
	public virtual void OnGUI () {
		//Background
		GUI.Box(new Rect(0,0,Screen.width,Screen.height),string.Empty);
		GUI.Box(new Rect(0,0,Screen.width,Screen.height),string.Empty);
		GUI.Box(new Rect(0,0,Screen.width,Screen.height),string.Empty);
		// With no button backgrounds, buttons are invisible and clicks land on the textures drawn
		// under them; these skin changes stay in effect for every later control.
		GUI.skin.button.normal.background = null;
		GUI.skin.button.active.background = null;
		GUI.skin.button.hover.background = null;
		GUI.skin.label.font = fnt;
		// The upper half is drawn at -sho, so it drops in from above as sho shrinks.
		GUI.BeginGroup(new Rect(0,-sho,Screen.width,Screen.height));
		// Every image is scaled from an 800-pixel-wide layout and keeps its aspect ratio: on a
		// 1600-wide screen, a 400x200 texture becomes 800x400.
		int w = Screen.width*zemin.width/800;
		int h = w*zemin.height/zemin.width;
		GUI.skin.label.fontSize = fnt40;
		int swd = Screen.width*cap.width/800;
		int shd = swd*cap.height/cap.width;
		// Same value as shd for the cap, kept separately because shd is reused for each later
		// image.
		int smh = Screen.width*cap.width/800*cap.height/cap.width;
		GUI.BeginGroup(new Rect(Screen.width/2-w/2,Screen.height/32,w,h+smh/2));
		// The panel starts 3/8 of the cap height down, so the cap overlaps its top edge.
		GUI.DrawTexture(new Rect(0,shd/2-shd/8,w,h),zemin);
		GUI.DrawTexture(new Rect(w/2-swd/2,0,swd,shd),cap);
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		GUI.skin.label.normal.textColor = new Color32(6,77,111,255);
		// Each text is drawn twice: a dark blue copy 2 pixels lower, then a white copy 2 pixels to
		// the right, giving a shadow.
		GUI.Label(new Rect(w/2-swd/2,shd/2-shd/16+2,swd,shd/2),txts[0]);
		GUI.skin.label.normal.textColor = Color.white;
		GUI.Label(new Rect(w/2-swd/2+2,shd/2-shd/16,swd,shd/2),txts[0]);
		swd = Screen.width*mychar.width/800;
		shd = swd*mychar.height/mychar.width;
		GUI.BeginGroup(new Rect(w/64,h+h/32-h/10-shd,swd,shd));
		GUI.DrawTexture(new Rect(0,0,swd,shd),mychar);
		GUI.EndGroup();
		GUI.skin.label.fontSize = fnt40;
		swd = Screen.width*sarea.width/800;
		shd = swd*sarea.height/sarea.width;
		GUI.BeginGroup(new Rect(w/2-swd/10,smh+h/16,swd,shd));
		GUI.DrawTexture(new Rect(0,0,swd,shd),sarea);
		GUI.skin.label.normal.textColor = new Color32(6,77,111,255);
		GUI.Label(new Rect(0,2,swd,shd),string.Empty+cntsc);
		GUI.skin.label.normal.textColor = Color.white;
		GUI.Label(new Rect(2,0,swd,shd),string.Empty+cntsc);
		GUI.EndGroup();
		swd = Screen.width*garea.width/800;
		shd = swd*garea.height/garea.width;
		GUI.BeginGroup(new Rect(w/2-swd/10,smh+shd+h/40+h/16,swd,shd));
		GUI.DrawTexture(new Rect(0,0,swd,shd),garea);
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		GUI.skin.label.normal.textColor = new Color32(6,77,111,255);
		// The count is inset by an eighth of the area width on each side.
		GUI.Label(new Rect(swd/8,2,swd-swd/4,shd),string.Empty+cntcl);
		GUI.skin.label.normal.textColor = Color.white;
		GUI.Label(new Rect(swd/8+2,0,swd-swd/4,shd),string.Empty+cntcl);
		GUI.EndGroup();
		GUI.skin.label.fontSize = fnt24;
		swd = Screen.width*banner.width/800;
		shd = swd*banner.height/banner.width;
		GUI.BeginGroup(new Rect(w/2-swd/10,h+(smh/2-smh/8)-h/16-shd-h/10,swd,shd));
		GUI.DrawTexture(new Rect(0,0,swd,shd),banner);
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		GUI.skin.label.normal.textColor = new Color32(6,77,111,255);
		GUI.Label(new Rect(swd/3,2,swd-swd/3,shd),txts[1]);
		GUI.skin.label.normal.textColor = Color.white;
		GUI.Label(new Rect(swd/3+2,0,swd-swd/3,shd),txts[1]);
		if (GUI.Button(new Rect(0,0,swd,shd)," ")) {
		}
		GUI.EndGroup();
		GUI.skin.label.fontSize = fnt18;
		swd = Screen.width*face.width/800;
		shd = swd*face.height/face.width;
		GUI.BeginGroup(new Rect(w/2-swd/10,h+(smh/2-smh/8)-h/40-h/16-shd*2-h/10,swd,shd));
		GUI.DrawTexture(new Rect(0,0,swd,shd),face);
		GUI.skin.label.alignment = TextAnchor.LowerLeft;
		GUI.skin.label.normal.textColor = new Color32(6,77,111,255);
		GUI.Label(new Rect(swd/5,shd/16+2,swd/2,shd/2),txts[2]);
		GUI.skin.label.normal.textColor = Color.white;
		GUI.Label(new Rect(swd/5+2,shd/16,swd/2,shd/2),txts[2]);
		GUI.skin.label.alignment = TextAnchor.UpperLeft;
		GUI.skin.label.normal.textColor = new Color32(6,77,111,255);
		GUI.Label(new Rect(swd/5,shd/2+2,swd/2,shd/2),txts[3]);
		GUI.skin.label.normal.textColor = Color.white;
		GUI.Label(new Rect(swd/5+2,shd/2,swd/2,shd/2),txts[3]);
		// Closes the face, panel and upper slide groups in that order.
		GUI.EndGroup();
		GUI.EndGroup();
		GUI.EndGroup();
		// The lower half is drawn at +sho, so the buttons rise from below.
		GUI.BeginGroup(new Rect(0,sho,Screen.width,Screen.height));
		swd = Screen.width*play.width/800;
		shd = swd*play.height/play.width;
		GUI.BeginGroup(new Rect(Screen.width/2-swd/2,Screen.height/32+Screen.height/48+h,swd,shd));
		GUI.DrawTexture(new Rect(0,0,swd,shd),play);
		if (GUI.Button(new Rect(0,0,swd,shd)," ")) {
			// Swaps to the pressed image before loading the game scene.
			play = (Texture2D) Resources.Load("textures/end/playf");
			Application.LoadLevel("GameScreen");
		}
		GUI.skin.label.fontSize = fnt40;
		GUI.skin.label.alignment = TextAnchor.MiddleLeft;
		GUI.skin.label.normal.textColor = new Color32(6,77,111,255);
		GUI.Label(new Rect(swd/3,2,swd/3*2,shd),txts[4]);
		GUI.skin.label.normal.textColor = Color.white;
		GUI.Label(new Rect(swd/3+2,0,swd/3*2,shd),txts[4]);
		GUI.EndGroup();
		swd = Screen.width*home.width/800;
		shd = swd*home.height/home.width;
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		GUI.skin.label.fontSize = fnt24;
		// Shares the panel's left edge and the play button's row.
		GUI.BeginGroup(new Rect(Screen.width/2-w/2,Screen.height/32+Screen.height/48+h,swd,shd));
		GUI.DrawTexture(new Rect(0,0,swd,shd),home);
		GUI.skin.label.normal.textColor = new Color32(6,77,111,255);
		GUI.Label(new Rect(0,shd/2+2,swd,shd/2),txts[5]);
		GUI.skin.label.normal.textColor = Color.white;
		GUI.Label(new Rect(2,shd/2,swd,shd/2),txts[5]);
		if (GUI.Button(new Rect(0,0,swd,shd)," ")) {
			home = (Texture2D) Resources.Load("textures/opps/homef");
			Application.LoadLevel("MainScreen");
		}
		GUI.EndGroup();
		GUI.EndGroup();
	}
	
	
	/// <summary>
	/// Must run before the slide-in ends, since sayl is zero until then and Update divides by it.
	/// </summary>
	public virtual void SetStatics (int[] sts) {
		pscore = sts[0];
		pcollect = sts[1];
		cntsc = 0;
		cntcl = 0;
		sayl = 32;
		// Smaller scores count in fewer steps: below 100 takes 8, below 500 takes 16, otherwise
		// 32.
		if (pscore < 100) sayl = 8; else if (pscore < 500) sayl = 16;
	}
	
	private void SetFonts () {
		// Picks font sizes by screen width bands: above 1000, above 700, or smaller.
		if (Screen.width > 1000) {
			fnt80 = 160;
			fnt40 = 64;
			fnt24 = 44;
			fnt18 = 36;
		} else if (Screen.width > 700) {
			fnt80 = 128;
			fnt40 = 52;
			fnt24 = 32;
			fnt18 = 28;
		} else {
			fnt80 = 80;
			fnt40 = 36;
			fnt24 = 18;
			fnt18 = 14;
		}
		// SetAnim and SetLanguage run here, so they happen once, during Start.
		SetAnim();
		SetLanguage();
	}
	
	private void SetAnim () {
		// Speeds up by 6 per step until the offset reaches the screen width, leaving shy at the
		// speed Update will reverse from.
		while (true) {
			shy += 6;
			sho += shy;
			if (sho >= Screen.width) break;
		}
		transform.SendMessage("PlaySos",2);
	}
	
	private void SetLanguage () {
		txts = new string[6];
		// Values 1 to 8 pick a translated set; any other value, including a missing key, gives
		// English.
		int lan = PlayerPrefs.GetInt("lan");
		if (lan == 1) {
			txts[0] = "Skor";
			txts[1] = "Bedeva Pizza";
			txts[2] = "Facebook'ta beğen";
			txts[3] = "2000 altın kazan";
			txts[4] = "Oyna";
			txts[5] = "Ana Menü";
		} else if (lan == 2) {
			txts[0] = "Partitur";
			txts[1] = "Kostenlos Pizza";
			txts[2] = "Login facebook";
			txts[3] = "Get 2000 Bonus";
			txts[4] = "Spielen";
			txts[5] = "Zuhause";
		} else if (lan == 3) {
			txts[0] = "Puntuación";
			txts[1] = "Libre Pizza";
			txts[2] = "Login facebook";
			txts[3] = "Get 2000 Bonus";
			txts[4] = "Jugar";
			txts[5] = "Casa";
		} else if (lan == 4) {
			txts[0] = "Punteggio";
			txts[1] = "Libero Pizza";
			txts[2] = "Login facebook";
			txts[3] = "Get 2000 Bonus";
			txts[4] = "Giocare";
			txts[5] = "Casa";
		} else if (lan == 5) {
			txts[0] = "оценка";
			txts[1] = "бесплатно Pizza";
			txts[2] = "Login facebook";
			txts[3] = "Get 2000 Bonus";
			txts[4] = "играть";
			txts[5] = "домой";
		} else if (lan == 6) {
			txts[0] = "评分";
			txts[1] = "免费 Pizza";
			txts[2] = "Login facebook";
			txts[3] = "Get 2000 Bonus";
			txts[4] = "播放";
			txts[5] = "家";
		} else if (lan == 7) {
			txts[0] = "スコア";
			txts[1] = "無料で Pizza";
			txts[2] = "Login facebook";
			txts[3] = "Get 2000 Bonus";
			txts[4] = "遊ぶ";
			txts[5] = "ホーム";
		} else if (lan == 8) {
			txts[0] = "점수";
			txts[1] = "무료 Pizza";
			txts[2] = "Login facebook";
			txts[3] = "Get 2000 Bonus";
			txts[4] = "재생";
			txts[5] = "홈";
		} else {
			txts[0] = "Score";
			txts[1] = "Get Free Pizza";
			txts[2] = "Login facebook";
			txts[3] = "Get 2000 Bonus";
			txts[4] = "Play";
			txts[5] = "Home";
		}
		// Language 1 uses a separate font; all other languages share the default one.
		if (lan == 1) fnt = (Font) Resources.Load("fonts/calibri"); else fnt = (Font) Resources.Load("fonts/fnt");
	}
}
