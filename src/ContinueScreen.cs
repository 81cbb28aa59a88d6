/*
 * Runs the continue offer after a failed run: a panel slides in from above with the saved pizza
 * total, a button that spends pizzas, a free button that sends ShowHeyzap, and a dial that fills
 * one degree per drawn frame. Start loads the textures and prepares the fonts, texts and slide
 * offset. Update plays the slide and a delayed free continue, and OnGUI draws everything inside a
 * group shifted up by sho. Continuing sends Goon here and ActiveDriver to the root, while a full
 * dial slides the panel away and sends TimeFailed.
 */
using System;
using UnityEngine;

[Serializable]
public class ContinueScreen : MonoBehaviour
{
	public ContinueScreen()
	{
		texts = new string[3];
		checks = new int[3];
		// Continue cost in pizzas until PizzaCount sets another.
		gocnt = 1;
	}

	public virtual void Start()
	{
		zemin = (Texture2D)Resources.Load("textures/opps/zemin");
		pizza = (Texture2D)Resources.Load("textures/continue/pizza");
		free = (Texture2D)Resources.Load("textures/continue/video");
		cap = (Texture2D)Resources.Load("textures/opps/upred");
		pizz = (Texture2D)Resources.Load("textures/select/pizza");
		int charId = PlayerPrefs.GetInt("scoud");
		// OnGUI reads this texture's width, so a char texture must exist for every saved scoud
		// value.
		mychar = (Texture2D)Resources.Load("textures/continue/char" + charId);
		degree = (Texture2D)Resources.Load("textures/continue/30derece");
		times = (Texture2D)Resources.Load("textures/continue/4");
		// Also runs SetAnim and SetLanguage, so the offset, texts and font are ready before the
		// first OnGUI.
		SetFonts();
	}

	public virtual void Awake()
	{
		pcnt = PlayerPrefs.GetInt("pizza");
	}

	public virtual void PizzaCount(int cnt)
	{
		gocnt = cnt;
	}

	public virtual void Update()
	{
		// Unwinds SetAnim's offset in reverse steps, so sho ends at exactly 0: with a
		// 100-pixel-wide screen SetAnim leaves shy 48 and sho 120, and sho then goes 72, 36, 12,
		// 0.
		if (shy > 0)
		{
			sho = sho - shy;
			shy = shy - 12;
		}
		// Armed by SetHeeyFree; GetHeeyFree runs when this countdown reaches 0.
		if (heywait > 0)
		{
			heywait--;
			if (heywait == 0)
			{
				GetHeeyFree();
			}
		}
		// After the dial completes, the panel moves up 32 pixels per frame, and once it passes
		// half the screen height BCSendScene reports the failure.
		if (scsend == 1)
		{
			sho = sho + 32;
			if (sho > Screen.height / 2)
			{
				BCSendScene();
			}
		}
	}

	public virtual void OnGUI()
	{
		GUI.Box(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty);
		GUI.Box(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty);
		GUI.Box(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty);
		// Empty backgrounds make the buttons invisible hit areas over their textures.
		GUI.skin.button.normal.background = null;
		GUI.skin.button.active.background = null;
		GUI.skin.button.hover.background = null;
		GUI.skin.label.font = fnt;
		GUI.BeginGroup(new Rect(0f, -sho, Screen.width, Screen.height));
		// Widths scale against an 800-pixel reference and heights keep the aspect ratio: a
		// 400-pixel texture on a 1600-pixel screen draws 800 wide.
		int w = Screen.width * zemin.width / 800;
		int h = w * zemin.height / zemin.width;
		int pw = Screen.width * pizz.width / 768;
		int ph = pw * pizz.height / pizz.width;
		GUI.BeginGroup(new Rect(Screen.width / 2 - pw / 2, Screen.height / 2 - h / 2 - Screen.width / 8 - ph, pw, ph));
		GUI.DrawTexture(new Rect(0f, 0f, pw, ph), pizz);
		GUI.skin.label.fontSize = fnt32;
		GUI.skin.label.normal.textColor = Color.white;
		GUI.Label(new Rect(0f, 0f, pw, ph), string.Empty + pcnt);
		GUI.EndGroup();
		GUI.BeginGroup(new Rect(Screen.width / 2 - w / 2, Screen.height / 2 - h / 2, w, h));
		GUI.DrawTexture(new Rect(0f, 0f, w, h), zemin);
		int swd = Screen.width * cap.width / 800;
		int shd = swd * cap.height / cap.width;
		GUI.DrawTexture(new Rect(w / 2 - swd / 2, h / 64, swd, shd), cap);
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		GUI.skin.label.fontSize = fnt40;
		GUI.skin.label.normal.textColor = new Color32(6, 77, 111, byte.MaxValue);
		// Drawn twice, a dark copy shifted 2 pixels under the white one, to give a shadow.
		GUI.Label(new Rect(w / 2 - swd / 2, -h / 64 + 2, swd, shd), txts);
		GUI.skin.label.normal.textColor = Color.white;
		GUI.Label(new Rect(w / 2 - swd / 2 + 2, -h / 64, swd, shd), txts);
		swd = Screen.width * pizza.width / 800;
		shd = swd * pizza.height / pizza.width;
		GUI.skin.label.fontSize = fnt52;
		GUI.BeginGroup(new Rect(w / 2 - w / 32, h - h / 16 - h / 64 - shd * 2 - h / 10, swd, shd));
		GUI.DrawTexture(new Rect(0f, 0f, swd, shd), pizza);
		if (GUI.Button(new Rect(0f, 0f, swd, shd), string.Empty))
		{
			GetPizzas();
		}
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		GUI.skin.label.normal.textColor = new Color32(6, 77, 111, byte.MaxValue);
		GUI.Label(new Rect(swd / 3, 2f, swd - swd / 3, shd), string.Empty + gocnt);
		GUI.skin.label.normal.textColor = Color.white;
		GUI.Label(new Rect(swd / 3 + 2, 0f, swd - swd / 3, shd), string.Empty + gocnt);
		GUI.EndGroup();
		swd = Screen.width * free.width / 800;
		shd = swd * free.height / free.width;
		GUI.skin.label.fontSize = fnt40;
		GUI.BeginGroup(new Rect(w / 2 - w / 32, h - h / 16 - shd - h / 10, swd, shd));
		GUI.DrawTexture(new Rect(0f, 0f, swd, shd), free);
		if (GUI.Button(new Rect(0f, 0f, swd, shd), string.Empty))
		{
			// Offered only while the saved countinue counter, which SetHeeyFree raises, is below
			// 1; setting heytime pauses the dial meanwhile.
			if (PlayerPrefs.GetInt("countinue") < 1)
			{
				SendMessage("ShowHeyzap", 0);
				heytime = 512;
			}
		}
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		GUI.skin.label.normal.textColor = new Color32(6, 77, 111, byte.MaxValue);
		GUI.Label(new Rect(0f, 2f, swd - swd / 3, shd), txtf);
		GUI.skin.label.normal.textColor = Color.white;
		GUI.Label(new Rect(2f, 0f, swd - swd / 3, shd), txtf);
		GUI.EndGroup();
		swd = Screen.width * mychar.width / 800;
		shd = swd * mychar.height / mychar.width;
		GUI.BeginGroup(new Rect(w / 64, h - h / 16 - shd - h / 10, swd, shd));
		GUI.DrawTexture(new Rect(0f, 0f, swd, shd), mychar);
		GUI.EndGroup();
		swd = Screen.width * times.width / 800;
		shd = swd * times.height / times.width;
		int dw = Screen.width * degree.width / 1112;
		int dh = dw * degree.height / degree.width;
		int turned = 0;
		GUI.BeginGroup(new Rect(w / 4 * 3 - w / 16 - swd / 2, h / 4, swd, shd));
		GUI.DrawTexture(new Rect(0f, 0f, swd, shd), times);
		// One wedge for each completed 30 degrees plus the first: at rangle 95, wedges go at 0,
		// 30, 60 and 90, leaving turned at 90.
		int ticks = rangle / 30 + 1;
		for (int i = 0; i < ticks; i++)
		{
			if (i == 0)
			{
				GUIUtility.RotateAroundPivot(0f, new Vector2(swd / 2, shd / 2));
			}
			else
			{
				GUIUtility.RotateAroundPivot(30f, new Vector2(swd / 2, shd / 2));
				turned += 30;
			}
			GUI.DrawTexture(new Rect(swd / 2, shd / 2 - dh, dw, dh), degree);
		}
		if (turned >= 0)
		{
			// Undoing the accumulated turn lets the next rotation place the moving wedge at
			// exactly rangle.
			GUIUtility.RotateAroundPivot(-turned, new Vector2(swd / 2, shd / 2));
		}
		GUIUtility.RotateAroundPivot(rangle, new Vector2(swd / 2, shd / 2));
		if (rangle < 359)
		{
			// OnGUI also runs for layout and input events, so counting only Repaint advances the
			// dial once per drawn frame; while heytime is positive, those frames decrement it
			// instead.
			if (Event.current.type == EventType.Repaint && heytime > 0)
			{
				heytime--;
			}
			else if (Event.current.type == EventType.Repaint)
			{
				rangle++;
			}
		}
		else
		{
			scsend = 1;
		}
		GUI.DrawTexture(new Rect(swd / 2, shd / 2 - dh, dw, dh), degree);
		GUI.EndGroup();
		GUI.EndGroup();
		GUI.EndGroup();
	}

	public virtual void BCSendScene()
	{
		SendMessage("TimeFailed");
	}

	private void SetFonts()
	{
		if (Screen.width > 1000)
		{
			fnt52 = 104;
			fnt40 = 64;
			fnt32 = 52;
		}
		else if (Screen.width > 700)
		{
			fnt52 = 72;
			fnt40 = 48;
			fnt32 = 36;
		}
		else
		{
			fnt52 = 52;
			fnt40 = 32;
			fnt32 = 24;
		}
		SetAnim();
		SetLanguage();
	}

	private void SetAnim()
	{
		// Sums growing 12-pixel steps until the offset reaches the screen width, leaving shy at
		// the last step for Update to subtract first.
		bool done = false;
		while (!done)
		{
			shy += 12;
			sho += shy;
			if (sho >= Screen.width)
			{
				done = true;
			}
		}
		transform.SendMessage("PlaySos", 2);
	}

	private void SetLanguage()
	{
		// Values 1 to 8 of lan pick translated texts and anything else gives English; lan 1 also
		// loads the calibri font.
		int lan = PlayerPrefs.GetInt("lan");
		switch (lan)
		{
		case 1:
			txts = "Devam ?";
			txtf = "Bedava";
			break;
		case 2:
			txts = "Fortsetzen ?";
			txtf = "Kostenlos";
			break;
		case 3:
			txts = "Continuar ?";
			txtf = "Libre";
			break;
		case 4:
			txts = "Continuare ?";
			txtf = "Libero";
			break;
		case 5:
			txts = "продолжить ?";
			txtf = "бесплатно";
			break;
		case 6:
			txts = "继续 ?";
			txtf = "免费";
			break;
		case 7:
			txts = "続ける ?";
			txtf = "無料で";
			break;
		case 8:
			txts = "계속 ?";
			txtf = "무료";
			break;
		default:
			txts = "Continue ?";
			txtf = "Free";
			break;
		}
		switch (lan)
		{
		case 1:
			fnt = (Font)Resources.Load("fonts/calibri");
			break;
		default:
			fnt = (Font)Resources.Load("fonts/fnt");
			break;
		}
	}

	private void GetPizzas()
	{
		// Checks the saved total, not pcnt; when it is below gocnt nothing happens.
		int cnt = PlayerPrefs.GetInt("pizza");
		if (cnt >= gocnt)
		{
			cnt -= gocnt;
			PlayerPrefs.SetInt("pizza", cnt);
			SendMessage("Goon");
			transform.root.SendMessage("ActiveDriver");
		}
	}

	public virtual void SetHeeyFree()
	{
		// Starts the 64-frame delay, pauses the dial for 512 repaints, and records the use so the
		// free button stops responding.
		heywait = 64;
		heytime = 512;
		int cnt = PlayerPrefs.GetInt("countinue");
		cnt++;
		PlayerPrefs.SetInt("countinue", cnt);
	}

	public virtual void GetHeeyFree()
	{
		SendMessage("Goon");
		transform.root.SendMessage("ActiveDriver");
	}

	private Texture2D zemin;
	private Texture2D cap;
	private Texture2D pizza;
	private Texture2D free;
	private Texture2D times;
	private Texture2D mychar;
	private Texture2D degree;
	private Texture2D pizz;
	private Font fnt;
	private string[] texts;
	private int[] checks;
	private int timeid;
	/// <summary>
	/// Dial angle in degrees, advanced in OnGUI up to 359.
	/// </summary>
	private int rangle;
	private int pcnt;
	private int heytime;
	private int gocnt;
	/// <summary>
	/// Upward shift of the whole screen in pixels.
	/// </summary>
	private int sho;
	private int shy;
	private int scsend;
	private int fnt52;
	private int fnt40;
	private int fnt32;
	private string txts;
	private string txtf;
	private int heywait;
}
