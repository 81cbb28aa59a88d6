/*
 * Shows an in-game pause panel that slides into view, lists the current mission goal and progress,
 * and offers resume and home buttons. Start loads textures and calls SetFonts, which picks font
 * sizes, pushes the panel off screen with SetAnim, sets state to 0 and loads the localized
 * strings. Update then slides the panel back in, and Escape or the resume button slides it out
 * again. The panel then switches to a 3-step countdown that ends by sending "Resumed". SetStatics
 * must be called by other code to supply the mission data and the mission card texture.
 */
using System;

[Serializable]
public class MissionPause : UnityEngine.MonoBehaviour
{
	private UnityEngine.Texture2D zemin;

	private UnityEngine.Texture2D cap;

	private UnityEngine.Texture2D banner;

	private UnityEngine.Texture2D textarea;

	private UnityEngine.Texture2D resume;

	private UnityEngine.Texture2D home;

	private UnityEngine.Texture2D card;

	private UnityEngine.Font fnt;

	/// <summary>
	/// Mission goal sentence built by SetText from the mission id and target.
	/// </summary>
	private string texts = string.Empty;

	/// <summary>
	/// Read as mission id at index 0, target at index 1 and current progress at index 2; SetStatics
	/// replaces the whole array.
	/// </summary>
	private int[] stats = new int[3];

	/// <summary>
	/// Slide offset in pixels: the panel group is drawn at -sho and the button group at +sho, so 0
	/// means both are in place.
	/// </summary>
	private int sho;

	/// <summary>
	/// -1 until SetFonts runs, 0 while the panel is shown or sliding, 1 during the resume
	/// countdown.
	/// </summary>
	private int state = -1;

	/// <summary>
	/// Countdown value shown in state 1; time counts Update calls between decrements.
	/// </summary>
	private int dtime;

	private int time;

	/// <summary>
	/// Slide direction: 0 slides in, 1 slides out; shy is the current per-frame step.
	/// </summary>
	private int shose;

	private int shy;

	/// <summary>
	/// Font sizes chosen by SetFonts for the current screen width.
	/// </summary>
	private int fnt80;

	private int fnt40;

	private int fnt28;

	private int fnt24;

	/// <summary>
	/// Localized strings: title, free-pizza banner, resume label and home label, filled by
	/// SetLanguage.
	/// </summary>
	private string[] txts;

	public virtual void Start()
	{
		zemin = (UnityEngine.Texture2D)UnityEngine.Resources.Load("textures/opps/zemin");
		banner = (UnityEngine.Texture2D)UnityEngine.Resources.Load("textures/pause/get");
		textarea = (UnityEngine.Texture2D)UnityEngine.Resources.Load("textures/mission/textarea");
		resume = (UnityEngine.Texture2D)UnityEngine.Resources.Load("textures/end/resume");
		home = (UnityEngine.Texture2D)UnityEngine.Resources.Load("textures/opps/home");
		cap = (UnityEngine.Texture2D)UnityEngine.Resources.Load("textures/opps/upred");
		SetFonts();
	}

	public virtual void Update()
	{
		// The slide-in reverses SetAnim step by step: shy drops by 6 each frame while sho loses
		// shy, so sho reaches exactly 0 when shy reaches 0.
		if (state == 0)
		{
			if (shose == 0 && shy > 0)
			{
				sho -= shy;
				shy -= 6;
			}
			else if (shose == 1)
			{
				shy += 6;
				sho += shy;
				if (sho >= UnityEngine.Screen.width)
				{
					state = 1;
					dtime = 3;
				}
			}
		}
		else if (state == 1)
		{
			// Each countdown step takes 50 Update calls, so going from 3 to 0 takes 150 frames
			// before SetAct runs.
			time++;
			if (time == 50)
			{
				dtime--;
				time = 0;
				if (dtime == 0) SetAct();
			}
		}
		// Escape starts the same slide-out as the resume button, but without its sound.
		if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
		{
			sho = 1;
			shose = 1;
		}
	}

	public virtual void OnGUI()
	{
		if (state == 0)
		{
			// The same empty full-screen box is drawn three times, so the layers stack into one
			// backdrop.
			UnityEngine.GUI.Box(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), string.Empty);
			UnityEngine.GUI.Box(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), string.Empty);
			UnityEngine.GUI.Box(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), string.Empty);
			// Clearing the skin backgrounds leaves the buttons invisible, so only the drawn
			// textures show under them.
			UnityEngine.GUI.skin.button.normal.background = null;
			UnityEngine.GUI.skin.button.active.background = null;
			UnityEngine.GUI.skin.button.hover.background = null;
			UnityEngine.GUI.skin.label.font = fnt;
			UnityEngine.GUI.BeginGroup(new UnityEngine.Rect(0, -sho, UnityEngine.Screen.width, UnityEngine.Screen.height));
			// Textures are scaled against an 800-pixel-wide reference and keep their aspect ratio,
			// using integer math. Example: a 400-wide texture on a 1600-wide screen becomes 800
			// wide.
			var zeminw = UnityEngine.Screen.width * zemin.width / 800;
			var zeminh = zeminw * zemin.height / zemin.width;
			UnityEngine.GUI.skin.label.fontSize = fnt40;
			UnityEngine.GUI.BeginGroup(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - zeminw / 2, UnityEngine.Screen.height / 2 - UnityEngine.Screen.height / 32 - zeminh / 2, zeminw, zeminh));
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, zeminw, zeminh), zemin);
			var capw = UnityEngine.Screen.width * cap.width / 800;
			var caph = capw * cap.height / cap.width;
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(zeminw / 2 - capw / 2, zeminh / 64, capw, caph), cap);
			UnityEngine.GUI.skin.label.alignment = UnityEngine.TextAnchor.MiddleCenter;
			UnityEngine.GUI.skin.label.normal.textColor = new UnityEngine.Color32(6, 77, 111, 255);
			// Every label is drawn twice: first dark blue, 2 pixels lower, then white, 2 pixels to
			// the right, which gives a shadow.
			UnityEngine.GUI.Label(new UnityEngine.Rect(zeminw / 2 - capw / 2, -zeminh / 64 + 2, capw, caph), txts[0]);
			UnityEngine.GUI.skin.label.normal.textColor = UnityEngine.Color.white;
			UnityEngine.GUI.Label(new UnityEngine.Rect(zeminw / 2 - capw / 2 + 2, -zeminh / 64, capw, caph), txts[0]);
			var textareaw = UnityEngine.Screen.width * textarea.width / 800;
			var textareah = textareaw * textarea.height / textarea.width;
			UnityEngine.GUI.skin.label.fontSize = fnt28;
			UnityEngine.GUI.BeginGroup(new UnityEngine.Rect(zeminw / 2 - textareaw / 2, zeminh / 2 - textareah * 2 + textareah / 3 - zeminh / 16, textareaw, textareah));
			UnityEngine.GUI.skin.label.alignment = UnityEngine.TextAnchor.LowerCenter;
			UnityEngine.GUI.skin.label.normal.textColor = new UnityEngine.Color32(6, 77, 111, 255);
			UnityEngine.GUI.Label(new UnityEngine.Rect(textareaw / 8, 2, textareaw - textareaw / 8, textareah), texts);
			UnityEngine.GUI.skin.label.normal.textColor = UnityEngine.Color.white;
			UnityEngine.GUI.Label(new UnityEngine.Rect(textareaw / 8 + 2, 0, textareaw - textareaw / 8, textareah), texts);
			UnityEngine.GUI.EndGroup();
			UnityEngine.GUI.skin.label.fontSize = fnt40;
			UnityEngine.GUI.BeginGroup(new UnityEngine.Rect(0, zeminh / 2 - textareah - zeminh / 16, zeminw, textareah * 2));
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(zeminw / 2 - textareaw / 2, textareah / 2, textareaw, textareah), textarea);
			UnityEngine.GUI.skin.label.alignment = UnityEngine.TextAnchor.MiddleCenter;
			UnityEngine.GUI.skin.label.normal.textColor = new UnityEngine.Color32(6, 77, 111, 255);
			// Progress is shown as current over target, for example "4 / 10".
			UnityEngine.GUI.Label(new UnityEngine.Rect(textareaw / 4, textareah / 2 + 2, textareaw - textareaw / 8, textareah), stats[2] + " / " + stats[1]);
			UnityEngine.GUI.skin.label.normal.textColor = UnityEngine.Color.white;
			UnityEngine.GUI.Label(new UnityEngine.Rect(textareaw / 4 + 2, textareah / 2, textareaw - textareaw / 8, textareah), stats[2] + " / " + stats[1]);
			var cardw = UnityEngine.Screen.width * card.width / 800;
			var cardh = cardw * card.height / card.width;
			// card is loaded only by SetText, so SetStatics must have run before this panel is
			// drawn.
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(zeminw / 2 - textareaw / 2 - cardw / 2, textareah - cardh / 2, cardw, cardh), card);
			UnityEngine.GUI.EndGroup();
			var bannerw = UnityEngine.Screen.width * banner.width / 800;
			var bannerh = bannerw * banner.height / banner.width;
			UnityEngine.GUI.skin.label.fontSize = fnt40;
			UnityEngine.GUI.BeginGroup(new UnityEngine.Rect(zeminw / 2 - bannerw / 2, zeminh - zeminh / 16 - bannerh - zeminh / 10, bannerw, bannerh));
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, bannerw, bannerh), banner);
			UnityEngine.GUI.skin.label.alignment = UnityEngine.TextAnchor.MiddleCenter;
			UnityEngine.GUI.skin.label.normal.textColor = new UnityEngine.Color32(6, 77, 111, 255);
			UnityEngine.GUI.Label(new UnityEngine.Rect(bannerw / 3, 2, bannerw - bannerw / 3, bannerh), txts[1]);
			UnityEngine.GUI.skin.label.normal.textColor = UnityEngine.Color.white;
			UnityEngine.GUI.Label(new UnityEngine.Rect(bannerw / 3 + 2, 0, bannerw - bannerw / 3, bannerh), txts[1]);
			UnityEngine.GUI.EndGroup();
			UnityEngine.GUI.EndGroup();
			UnityEngine.GUI.EndGroup();
			// This group moves down by sho while the panel group moves up, so the buttons and the
			// panel slide apart.
			UnityEngine.GUI.BeginGroup(new UnityEngine.Rect(0, sho, UnityEngine.Screen.width, UnityEngine.Screen.height));
			var resumew = UnityEngine.Screen.width * resume.width / 800;
			var resumeh = resumew * resume.height / resume.width;
			UnityEngine.GUI.BeginGroup(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - resumew / 2, UnityEngine.Screen.height / 2 - UnityEngine.Screen.height / 32 + UnityEngine.Screen.height / 64 + zeminh / 2 - zeminh / 10, resumew, resumeh));
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, resumew, resumeh), resume);
			// Starts the slide-out and plays sound 3; the countdown follows once the buttons leave
			// the screen.
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 0, resumew, resumeh), " "))
			{
				sho = 1;
				shose = 1;
				transform.SendMessage("PlaySos", 3);
			}
			UnityEngine.GUI.skin.label.fontSize = fnt40;
			UnityEngine.GUI.skin.label.alignment = UnityEngine.TextAnchor.MiddleCenter;
			UnityEngine.GUI.skin.label.normal.textColor = new UnityEngine.Color32(6, 77, 111, 255);
			UnityEngine.GUI.Label(new UnityEngine.Rect(0, 2, resumew, resumeh), txts[2]);
			UnityEngine.GUI.skin.label.normal.textColor = UnityEngine.Color.white;
			UnityEngine.GUI.Label(new UnityEngine.Rect(2, 0, resumew, resumeh), txts[2]);
			UnityEngine.GUI.EndGroup();
			var homew = UnityEngine.Screen.width * home.width / 800;
			var homeh = homew * home.height / home.width;
			UnityEngine.GUI.skin.label.fontSize = fnt24;
			UnityEngine.GUI.BeginGroup(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - zeminw / 2, UnityEngine.Screen.height / 2 - UnityEngine.Screen.height / 32 + UnityEngine.Screen.height / 64 + zeminh / 2 - zeminh / 10, homew, homeh));
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, homew, homeh), home);
			UnityEngine.GUI.skin.label.normal.textColor = new UnityEngine.Color32(6, 77, 111, 255);
			UnityEngine.GUI.Label(new UnityEngine.Rect(0, homeh / 2 + 2, homew, homeh / 2), txts[3]);
			UnityEngine.GUI.skin.label.normal.textColor = UnityEngine.Color.white;
			UnityEngine.GUI.Label(new UnityEngine.Rect(2, homeh / 2, homew, homeh / 2), txts[3]);
			// Swaps in the pressed home texture, plays sound 1 and loads the MainScreen scene.
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 0, homew, homeh), " "))
			{
				home = (UnityEngine.Texture2D)UnityEngine.Resources.Load("textures/opps/homef");
				transform.SendMessage("PlaySos", 1);
				UnityEngine.Application.LoadLevel("MainScreen");
			}
			UnityEngine.GUI.EndGroup();
			UnityEngine.GUI.EndGroup();
		}
		else if (state == 1)
		{
			// During the countdown only the current number is drawn, in the largest font and with
			// the same shadow.
			UnityEngine.GUI.skin.label.fontSize = fnt80;
			UnityEngine.GUI.skin.label.alignment = UnityEngine.TextAnchor.MiddleCenter;
			UnityEngine.GUI.skin.label.normal.textColor = new UnityEngine.Color32(6, 77, 111, 255);
			UnityEngine.GUI.Label(new UnityEngine.Rect(0, 2, UnityEngine.Screen.width, UnityEngine.Screen.height), string.Empty + dtime);
			UnityEngine.GUI.skin.label.normal.textColor = UnityEngine.Color.white;
			UnityEngine.GUI.Label(new UnityEngine.Rect(2, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), string.Empty + dtime);
		}
	}

	/// <summary>
	/// Entry point for mission data. The array is kept by reference, and index 0 picks the goal
	/// text and the card.
	/// </summary>
	public virtual void SetStatics(int[] sts)
	{
		stats = sts;
		SetText(stats[0]);
	}

	/// <summary>
	/// Language 1 from the "lan" preference gives the Turkish sentence; any other value gives
	/// English. An id outside 1 to 9 leaves texts unchanged but still tries to load a card for that
	/// id.
	/// </summary>
	public virtual void SetText(int id)
	{
		print("id = " + id);
		var lang = UnityEngine.PlayerPrefs.GetInt("lan");
		switch (id)
		{
			case 1:
				switch (lang)
				{
					case 1:
						texts = stats[1] + " Altın Topla";
						break;
					default:
						texts = "Collect  " + stats[1] + "  Coins";
						break;
				}
				break;
			case 2:
				switch (lang)
				{
					case 1:
						texts = stats[1] + "  Saniye Sür ";
						break;
					default:
						texts = "Time Attack  " + stats[1] + "  Seconds";
						break;
				}
				break;
			case 3:
				switch (lang)
				{
					case 1:
						texts = stats[1] + "  Skore Yap ";
						break;
					default:
						texts = "Make  " + stats[1] + "  Score";
						break;
				}
				break;
			case 4:
				switch (lang)
				{
					case 1:
						texts = stats[1] + "  Kez Atla ";
						break;
					default:
						texts = "Jump  " + stats[1] + "  times";
						break;
				}
				break;
			case 5:
				switch (lang)
				{
					case 1:
						texts = stats[1] + "  Pizza Dilimi Topla ";
						break;
					default:
						texts = "Collect  " + stats[1] + "  Pizza pieces";
						break;
				}
				break;
			case 6:
				switch (lang)
				{
					case 1:
						texts = stats[1] + "  Kez Egil";
						break;
					default:
						texts = "Bend over  " + stats[1] + "  times";
						break;
				}
				break;
			case 7:
				switch (lang)
				{
					case 1:
						texts = stats[1] + "  Mıknatıs Al";
						break;
					default:
						texts = "Collect  " + stats[1] + "  Magnet";
						break;
				}
				break;
			case 8:
				switch (lang)
				{
					case 1:
						texts = stats[1] + "  Kez Rampadan Atla";
						break;
					default:
						texts = "High jump  " + stats[1] + "  times";
						break;
				}
				break;
			case 9:
				switch (lang)
				{
					case 1:
						texts = stats[1] + "  Kalkan Al";
						break;
					default:
						texts = "Collect  " + stats[1] + "  Shield";
						break;
				}
				break;
		}
		// The card texture path is the mission id, so every mission id needs a matching texture
		// under textures/mini.
		card = (UnityEngine.Texture2D)UnityEngine.Resources.Load("textures/mini/" + id);
	}

	/// <summary>
	/// Sends "Resumed" to the components on this GameObject once the countdown reaches 0.
	/// </summary>
	private void SetAct()
	{
		SendMessage("Resumed");
	}

	private void SetFonts()
	{
		// Three size tiers: wider than 1000 pixels, wider than 700, or smaller. Example: a
		// 1280-wide screen gets 160, 64, 56 and 44.
		switch (UnityEngine.Screen.width > 1000)
		{
			case true:
				fnt80 = 160;
				fnt40 = 64;
				fnt28 = 56;
				fnt24 = 44;
				break;
			default:
				switch (UnityEngine.Screen.width > 700)
				{
					case true:
						fnt80 = 128;
						fnt40 = 52;
						fnt28 = 40;
						fnt24 = 32;
						break;
					default:
						fnt80 = 80;
						fnt40 = 36;
						fnt28 = 24;
						fnt24 = 18;
						break;
				}
				break;
		}
		// SetAnim runs before state becomes 0, so the first state-0 frame already finds the panel
		// off screen with a matching shy.
		SetAnim();
		state = 0;
		SetLanguage();
	}

	private void SetAnim()
	{
		// Adds 6, 12, 18 and so on to sho until it reaches the screen width. For an 800-wide
		// screen this stops after 16 steps with shy 96 and sho 816, which Update then undoes in
		// reverse.
		for (bool done = default(bool); !done;)
		{
			shy += 6;
			sho += shy;
			if (sho >= UnityEngine.Screen.width) done = true;
		}
		transform.SendMessage("PlaySos", 2);
	}

	/// <summary>
	/// Languages 1 to 8 get their own strings; any other value, including an unset preference read
	/// as 0, falls back to English.
	/// </summary>
	private void SetLanguage()
	{
		txts = new string[4];
		var lang = UnityEngine.PlayerPrefs.GetInt("lan");
		switch (lang)
		{
			case 1:
				txts[0] = "Oyun Durduruldu !";
				txts[1] = "Bedeva 3 Pizza";
				txts[2] = "Devam";
				txts[3] = "Ana Menü";
				break;
			case 2:
				txts[0] = "Spiel Pausiert !";
				txts[1] = "Kostenlos 3 Pizza";
				txts[2] = "Lebenslauf";
				txts[3] = "Zuhause";
				break;
			case 3:
				txts[0] = "Juego En Pausa !";
				txts[1] = "Libre 3 Pizza";
				txts[2] = "Currículum";
				txts[3] = "Casa";
				break;
			case 4:
				txts[0] = "Gioco In Pausa !";
				txts[1] = "Libero 3 Pizza";
				txts[2] = "Curriculum Vitae";
				txts[3] = "Casa";
				break;
			case 5:
				txts[0] = "игра приостановлена !";
				txts[1] = "бесплатно 3 Pizza";
				txts[2] = "продолжить";
				txts[3] = "домой";
				break;
			case 6:
				txts[0] = "游戏暂停 !";
				txts[1] = "免费 3 Pizza";
				txts[2] = "简历";
				txts[3] = "家";
				break;
			case 7:
				txts[0] = "ゲームが一時停止 !";
				txts[1] = "無料で 3 Pizza";
				txts[2] = "履歴書";
				txts[3] = "ホーム";
				break;
			case 8:
				txts[0] = "게임이 일시 정지 !";
				txts[1] = "무료 3 Pizza";
				txts[2] = "이력서";
				txts[3] = "홈";
				break;
			default:
				txts[0] = "Game Paused !";
				txts[1] = "Free 3 Pizza";
				txts[2] = "Resume";
				txts[3] = "Home";
				break;
		}
		// Language 1 uses the calibri font resource and every other language uses fonts/fnt.
		switch (lang)
		{
			case 1:
				fnt = (UnityEngine.Font)UnityEngine.Resources.Load("fonts/calibri");
				break;
			default:
				fnt = (UnityEngine.Font)UnityEngine.Resources.Load("fonts/fnt");
				break;
		}
	}
}
