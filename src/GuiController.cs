/*
 * Runs a character-selection screen. Awake reads saved gold, pizza and selected-character values,
 * then chains SetFonts, SetLanguage, SetCharNames and SetAnim, so font sizes and translated labels
 * exist before the price list is built. Start loads textures and sound. Update scrolls the
 * character strip by swipe, eases the slide-in back to rest and leaves on Escape. OnGUI redraws
 * everything each frame from that state, laying invisible buttons over drawn textures. Tapping a
 * character sets cid and sends its index to ccontroler. Tapping the price panel calls SetAction,
 * which selects or buys that character and saves the result.
 */
using System;
using UnityEngine;

[System.Serializable]
public class GuiController : MonoBehaviour
{
	public AudioSource btnso;

	public AudioSource siso;

	public AudioSource yupi;

	private Texture2D price;

	private Texture2D pizza;

	private Texture2D gold;

	private Texture2D home;

	private Texture2D boo;

	private Texture2D[] charcs;

	private Font fnt;

	private string[] names;

	private string[] prices;

	private int gcnt;

	private int pcnt;

	/// <summary>
	/// Index of the character whose name and price are shown; it is static and reset to 0 in Awake
	/// each time the screen loads.
	/// </summary>
	[NonSerialized]
	public static int cid;

	/// <summary>
	/// Index of the character currently selected for play, read from and written to the scoud
	/// preference; it indexes the seven-entry names and prices arrays, so it must stay within 0 to
	/// 6.
	/// </summary>
	private int scoud;

	public GameObject ccontroler;

	/// <summary>
	/// Left x of the character strip in pixels; it starts at Screen.width / 6 and moves only
	/// through accx.
	/// </summary>
	private int horx;

	/// <summary>
	/// Pending scroll momentum, held at eight times the pixel movement; Update applies one eighth
	/// of it per frame.
	/// </summary>
	private int accx;

	/// <summary>
	/// Slide offset for the top and bottom button groups (sho) and its current per-frame step
	/// (shy); SetAnim winds both up, and Update unwinds them to zero.
	/// </summary>
	private int sho;

	private int shy;

	private int fnt40;

	private int fnt28;

	private int fnt24;

	private string[] txts;

	public GuiController()
	{
		names = new string[7];
		prices = new string[7];
	}

	public virtual void Start()
	{
		price = (Texture2D)Resources.Load("textures/select/price");
		pizza = (Texture2D)Resources.Load("textures/select/pizza");
		gold = (Texture2D)Resources.Load("textures/select/gold");
		home = (Texture2D)Resources.Load("textures/opps/home");
		boo = (Texture2D)Resources.Load("textures/select/boo");
		charcs = new Texture2D[7];
		int i = 0;
		int count = charcs.Length;
		while (i < count)
		{
			// Character images are read from textures/select/0 through textures/select/6, matching
			// the seven indices OnGUI draws.
			charcs[i] = (Texture2D)Resources.Load("textures/select/" + i);
			i++;
		}
		horx = Screen.width / 6;
		// A stored Fx value of 1 silences the background and button sources; otherwise the
		// background source starts playing.
		if (PlayerPrefs.GetInt("Fx") == 1)
		{
			siso.audio.volume = 0f;
			btnso.audio.volume = 0f;
		}
		else
		{
			siso.Play();
		}
	}

	public virtual void Awake()
	{
		cid = 0;
		Time.timeScale = 1f;
		Application.targetFrameRate = 60;
		gcnt = PlayerPrefs.GetInt("gold");
		pcnt = PlayerPrefs.GetInt("pizza");
		scoud = PlayerPrefs.GetInt("scoud");
		SetFonts();
	}

	public virtual void Update()
	{
		// Reverses SetAnim step by step: each frame removes the current step and shrinks it by 4,
		// so sho retraces the same values and reaches exactly 0 when shy does. With sho at 220 and
		// shy at 40, the next frames give 180, 144, 112 and so on down to 0.
		if (shy > 0)
		{
			sho -= shy;
			shy -= 4;
		}
		Touch[] touches = Input.touches;
		int i = 0;
		int length = touches.Length;
		while (i < length)
		{
			Touch touch = touches[i];
			if (touch.phase == TouchPhase.Began)
			{
				accx = 0;
			}
			if (touch.phase == TouchPhase.Moved)
			{
				int deltaX = (int)touch.deltaPosition.x;
				// Scaled height of one character tile, computed as in OnGUI. Touch y counts from
				// the screen bottom, so the band between one and three tile heights covers the
				// strip that OnGUI draws between 1.25 and 2.25 tiles above the bottom.
				int rowHeight = Screen.width * charcs[0].width / 768 * charcs[0].height / charcs[0].width;
				if (touch.position.y < (float)(rowHeight * 3) && touch.position.y > (float)rowHeight)
				{
					accx += deltaX * 8;
				}
			}
			i++;
		}
		// Eases scrolling: each frame moves horx by an eighth of accx and removes that eighth from
		// accx. With accx at 80, horx gains 10, then 8 (from 70), then 7 (from 62). Once accx is
		// between -7 and 7, integer division gives 0 and nothing changes.
		if (Mathf.Abs((float)accx) > 0)
		{
			horx += accx / 8;
			accx -= accx / 8;
		}
		// An out-of-range strip position becomes a correcting momentum that the easing applies
		// over the following frames. With Screen.width 720 and horx -760, accx becomes 40, and
		// horx moves right by 5 on the next frame. A horx above a quarter of the width is pulled
		// back left the same way.
		if ((float)horx < (float)(-Screen.width))
		{
			accx = -1 * (horx + Screen.width);
		}
		else if ((double)horx > (double)Screen.width / 4.0)
		{
			accx = -1 * (horx - Screen.width / 4);
		}
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// The home button sets the same niadd value before loading MainScreen.
			PlayerPrefs.SetInt("niadd", 1);
			Application.LoadLevel("MainScreen");
		}
	}

	public virtual void OnGUI()
	{
		// With button backgrounds cleared, each GUI.Button is an invisible hit area over the
		// texture drawn beneath it.
		GUI.skin.button.normal.background = null;
		GUI.skin.button.active.background = null;
		GUI.skin.button.hover.background = null;
		GUI.skin.label.font = fnt;
		// Sizes are scaled against a 768-pixel reference width and keep the texture's aspect
		// ratio: a 300 by 100 texture on a 1536-wide screen becomes 600 by 200.
		int width = Screen.width * price.width / 768;
		int height = width * price.height / price.width;
		GUI.skin.label.fontSize = fnt40;
		GUI.BeginGroup(new Rect(Screen.width / 4 - width / 2, Screen.height / 2 - height / 2, width, height));
		GUI.DrawTexture(new Rect(0, 0, width, height), price);
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		// Each label is drawn twice, first in dark blue and then in white shifted by a few pixels,
		// which gives a drop-shadow effect.
		GUI.skin.label.normal.textColor = new Color32(6, 77, 111, byte.MaxValue);
		GUI.Label(new Rect(width / 4, 2, width - width / 4, height), prices[cid]);
		GUI.skin.label.normal.textColor = Color.white;
		GUI.Label(new Rect(width / 4 + 2, 0, width - width / 4, height), prices[cid]);
		// The panel acts on the displayed character; SetAction has no branch for ids 4 to 6, so
		// tapping their prices changes nothing.
		if (GUI.Button(new Rect(0, 0, width, height), string.Empty))
		{
			SetAction(cid);
		}
		GUI.EndGroup();
		width = Screen.width / 2;
		height = Screen.width / 8;
		GUI.skin.label.alignment = TextAnchor.MiddleLeft;
		GUI.BeginGroup(new Rect(Screen.width / 32, Screen.height / 2 - height * 2, width, height));
		GUI.skin.label.normal.textColor = new Color32(6, 77, 111, byte.MaxValue);
		GUI.Label(new Rect(0, 5, width, height), names[cid]);
		GUI.skin.label.normal.textColor = Color.white;
		GUI.Label(new Rect(5, 0, width, height), names[cid]);
		GUI.EndGroup();
		GUI.skin.label.fontSize = fnt24;
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		// The counter group is shifted up by sho and the bottom buttons down by it, so as sho
		// unwinds to 0 both groups slide into place.
		GUI.BeginGroup(new Rect(0, -sho, Screen.width, Screen.height));
		width = Screen.width * gold.width / 768;
		height = width * gold.height / gold.width;
		GUI.BeginGroup(new Rect(Screen.width / 32, Screen.width / 32, width, height));
		GUI.DrawTexture(new Rect(0, 0, width, height), gold);
		GUI.skin.label.normal.textColor = Color.white;
		GUI.Label(new Rect(-(width / 24) + 2, height / 32, width, height), string.Empty + gcnt);
		GUI.EndGroup();
		width = Screen.width * pizza.width / 768;
		height = width * pizza.height / pizza.width;
		GUI.BeginGroup(new Rect(Screen.width - Screen.width / 32 - width, Screen.width / 32, width, height));
		GUI.DrawTexture(new Rect(0, 0, width, height), pizza);
		GUI.skin.label.normal.textColor = Color.white;
		GUI.Label(new Rect(-(width / 24) + 2, height / 32, width, height), string.Empty + pcnt);
		GUI.EndGroup();
		GUI.EndGroup();
		GUI.BeginGroup(new Rect(0, sho, Screen.width, Screen.height));
		width = Screen.width * home.width / 768;
		height = width * home.height / home.width;
		GUI.BeginGroup(new Rect(Screen.width / 32, Screen.height - height - Screen.width / 32, width, height));
		GUI.DrawTexture(new Rect(0, 0, width, height), home);
		GUI.skin.label.normal.textColor = Color.white;
		GUI.Label(new Rect(2, height / 2, width, height / 2), txts[0]);
		if (GUI.Button(new Rect(0, 0, width, height), " "))
		{
			home = (Texture2D)Resources.Load("textures/opps/homef");
			btnso.Play();
			PlayerPrefs.SetInt("niadd", 1);
			Application.LoadLevel("MainScreen");
		}
		GUI.EndGroup();
		width = Screen.width * boo.width / 768;
		height = width * boo.height / boo.width;
		GUI.skin.label.alignment = TextAnchor.MiddleLeft;
		GUI.BeginGroup(new Rect(Screen.width - width - Screen.width / 32, Screen.height - height - Screen.width / 32, width, height));
		GUI.DrawTexture(new Rect(0, 0, width, height), boo);
		GUI.skin.label.normal.textColor = Color.white;
		GUI.Label(new Rect(width / 2 + 2, 0, width, height), txts[1]);
		if (GUI.Button(new Rect(0, 0, width, height), " "))
		{
			boo = (Texture2D)Resources.Load("textures/select/boof");
			btnso.Play();
			Application.LoadLevel("StoreScene");
		}
		GUI.EndGroup();
		GUI.EndGroup();
		width = Screen.width * charcs[0].width / 768;
		height = width * charcs[0].height / charcs[0].width;
		// Tiles are spaced by their width plus a gap of 1/32 of the screen and offset by horx, so
		// scrolling changes only horx.
		int step = width + Screen.width / 32;
		GUI.BeginGroup(new Rect(0, Screen.height - height * 2 - height / 4, Screen.width, height));
		for (int i = 0; i < 7; i++)
		{
			GUI.DrawTexture(new Rect(horx + step * i, 0, width, height), charcs[i]);
			if (GUI.Button(new Rect(horx + step * i, 0, width, height), " "))
			{
				btnso.Play();
				// SendMessage calls SelectedDown by name on ccontroler's components, passing the
				// tapped index.
				ccontroler.SendMessage("SelectedDown", i);
				cid = i;
			}
		}
		GUI.EndGroup();
	}

	private void SetCharNames()
	{
		// Characters 1 to 3 show their cost until the matching scs preference is 1, after which
		// they show the localized Select text.
		names = new string[7];
		prices = new string[7];
		names[0] = "FIRE DRAGON";
		names[1] = "SWEETY GIRL";
		names[2] = "RAPPER";
		names[3] = "NEONMAN";
		names[4] = "?";
		names[5] = "?";
		names[6] = "?";
		prices[0] = txts[2];
		if (PlayerPrefs.GetInt("scs1") == 0)
		{
			prices[1] = "15000";
		}
		else
		{
			prices[1] = txts[2];
		}
		if (PlayerPrefs.GetInt("scs2") == 0)
		{
			prices[2] = "60000";
		}
		else
		{
			prices[2] = txts[2];
		}
		if (PlayerPrefs.GetInt("scs3") == 0)
		{
			prices[3] = "100000";
		}
		else
		{
			prices[3] = txts[2];
		}
		// Characters 4 to 6 always show a fixed price, because no ownership value is read for
		// them.
		prices[4] = "150000";
		prices[5] = "200000";
		prices[6] = "250000";
		// The saved selection's entry is overwritten with the Selected text; this reads txts, so
		// SetLanguage must have filled it first.
		prices[scoud] = txts[3];
		SetAnim();
	}

	private void SetFonts()
	{
		// Font sizes come in three bands: widths above 1000, widths above 700, and all smaller
		// widths. fnt40 sizes the price and name labels, and fnt24 sizes the counters and buttons.
		if (Screen.width > 1000)
		{
			fnt40 = 64;
			fnt28 = 56;
			fnt24 = 44;
		}
		else if (Screen.width > 700)
		{
			fnt40 = 52;
			fnt28 = 40;
			fnt24 = 32;
		}
		else
		{
			fnt40 = 32;
			fnt28 = 24;
			fnt24 = 18;
		}
		SetLanguage();
	}

	private void SetAnim()
	{
		// Plays the slide-in forward at once: shy grows by 4 and sho adds it until sho reaches a
		// quarter of the screen height. For a height of 800 the target is 200, sho runs 4, 12, 24
		// and on to 180, then 220, and the loop stops with shy at 40.
		bool flag = default(bool);
		while (!flag)
		{
			shy += 4;
			sho += shy;
			if (sho >= Screen.height / 4)
			{
				flag = true;
			}
		}
	}

	private void SetAction(int id)
	{
		// Selecting and buying follow the same order: the new entry gets the Selected text, then
		// the old scoud entry gets Select, and only then does scoud change.
		int goldLeft = 0;
		if (id == 0)
		{
			// Character 0 has no ownership check and is selected only when it is not already
			// current.
			if (scoud != 0)
			{
				prices[0] = txts[3];
				prices[scoud] = txts[2];
				scoud = 0;
				PlayerPrefs.SetInt("scoud", scoud);
				btnso.Play();
			}
		}
		else if (id == 1)
		{
			if (PlayerPrefs.GetInt("scs1") == 1 && scoud != 1)
			{
				prices[1] = txts[3];
				prices[scoud] = txts[2];
				scoud = 1;
				PlayerPrefs.SetInt("scoud", scoud);
				btnso.Play();
			}
			else if (PlayerPrefs.GetInt("scs1") == 0 && gcnt >= 15000)
			{
				goldLeft = PlayerPrefs.GetInt("gold");
				goldLeft -= 15000;
				PlayerPrefs.SetInt("gold", goldLeft);
				gcnt = goldLeft;
				prices[1] = txts[3];
				prices[scoud] = txts[2];
				scoud = 1;
				PlayerPrefs.SetInt("scoud", scoud);
				PlayerPrefs.SetInt("scs1", 1);
				yupi.Play();
			}
		}
		else if (id == 2)
		{
			if (PlayerPrefs.GetInt("scs2") == 1 && scoud != 2)
			{
				prices[2] = txts[3];
				prices[scoud] = txts[2];
				scoud = 2;
				PlayerPrefs.SetInt("scoud", scoud);
				btnso.Play();
			}
			else if (PlayerPrefs.GetInt("scs2") == 0 && gcnt >= 60000)
			{
				goldLeft = PlayerPrefs.GetInt("gold");
				goldLeft -= 60000;
				PlayerPrefs.SetInt("gold", goldLeft);
				gcnt = goldLeft;
				prices[2] = txts[3];
				prices[scoud] = txts[2];
				scoud = 2;
				PlayerPrefs.SetInt("scoud", scoud);
				PlayerPrefs.SetInt("scs2", 1);
				yupi.Play();
			}
		}
		else if (id == 3)
		{
			if (PlayerPrefs.GetInt("scs3") == 1 && scoud != 3)
			{
				prices[3] = txts[3];
				prices[scoud] = txts[2];
				scoud = 3;
				PlayerPrefs.SetInt("scoud", scoud);
				btnso.Play();
			}
			else if (PlayerPrefs.GetInt("scs3") == 0 && gcnt >= 100000)
			{
				goldLeft = PlayerPrefs.GetInt("gold");
				goldLeft -= 100000;
				PlayerPrefs.SetInt("gold", goldLeft);
				gcnt = goldLeft;
				prices[3] = txts[3];
				prices[scoud] = txts[2];
				scoud = 3;
				PlayerPrefs.SetInt("scoud", scoud);
				PlayerPrefs.SetInt("scs3", 1);
				yupi.Play();
			}
		}
	}

	private void SetLanguage()
	{
		txts = new string[4];
		// Values 1 to 8 each get their own four labels; any other value, including 0 when the key
		// was never saved, falls back to English.
		int lang = PlayerPrefs.GetInt("lan");
		if (lang == 1)
		{
			txts[0] = "Ana Menü";
			txts[1] = "Yükselt";
			txts[2] = "Seç";
			txts[3] = "Seçildi";
		}
		else if (lang == 2)
		{
			txts[0] = "Zuhause";
			txts[1] = "Boosts";
			txts[2] = "Wählen";
			txts[3] = "Ausgewählt";
		}
		else if (lang == 3)
		{
			txts[0] = "Casa";
			txts[1] = "Aumenta";
			txts[2] = "Seleccione";
			txts[3] = "Seleccionado";
		}
		else if (lang == 4)
		{
			txts[0] = "Casa";
			txts[1] = "Aumenta";
			txts[2] = "Selezionare";
			txts[3] = "Selezionato";
		}
		else if (lang == 5)
		{
			txts[0] = "домой";
			txts[1] = "повышает";
			txts[2] = "выберите";
			txts[3] = "выбран";
		}
		else if (lang == 6)
		{
			txts[0] = "家";
			txts[1] = "提升";
			txts[2] = "选择";
			txts[3] = "选择";
		}
		else if (lang == 7)
		{
			txts[0] = "ホーム";
			txts[1] = "ブースト";
			txts[2] = "選択する";
			txts[3] = "選択した";
		}
		else if (lang == 8)
		{
			txts[0] = "홈";
			txts[1] = "부스트";
			txts[2] = "선택";
			txts[3] = "선택";
		}
		else
		{
			txts[0] = "Home";
			txts[1] = "Boosts";
			txts[2] = "Select";
			txts[3] = "Selected";
		}
		// Language 1 loads the calibri font resource, and every other value loads fonts/fnt.
		if (lang == 1)
		{
			fnt = (Font)Resources.Load("fonts/calibri");
		}
		else
		{
			fnt = (Font)Resources.Load("fonts/fnt");
		}
		// The character labels are built last, so they always use the texts just chosen.
		SetCharNames();
	}
}
