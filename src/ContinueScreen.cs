using System;
using UnityEngine;

[Serializable]
public class ContinueScreen : MonoBehaviour
{
	public ContinueScreen()
	{
		texts = new string[3];
		checks = new int[3];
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
		mychar = (Texture2D)Resources.Load("textures/continue/char" + charId);
		degree = (Texture2D)Resources.Load("textures/continue/30derece");
		times = (Texture2D)Resources.Load("textures/continue/4");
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
		if (shy > 0)
		{
			sho = sho - shy;
			shy = shy - 12;
		}
		if (heywait > 0)
		{
			heywait--;
			if (heywait == 0)
			{
				GetHeeyFree();
			}
		}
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
		GUI.skin.button.normal.background = null;
		GUI.skin.button.active.background = null;
		GUI.skin.button.hover.background = null;
		GUI.skin.label.font = fnt;
		GUI.BeginGroup(new Rect(0f, -sho, Screen.width, Screen.height));
		int num = Screen.width * zemin.width / 800;
		int num2 = num * zemin.height / zemin.width;
		int num3 = Screen.width * pizz.width / 768;
		int num4 = num3 * pizz.height / pizz.width;
		GUI.BeginGroup(new Rect(Screen.width / 2 - num3 / 2, Screen.height / 2 - num2 / 2 - Screen.width / 8 - num4, num3, num4));
		GUI.DrawTexture(new Rect(0f, 0f, num3, num4), pizz);
		GUI.skin.label.fontSize = (int)fnt32;
		GUI.skin.label.normal.textColor = Color.white;
		GUI.Label(new Rect(0f, 0f, num3, num4), string.Empty + pcnt);
		GUI.EndGroup();
		GUI.BeginGroup(new Rect(Screen.width / 2 - num / 2, Screen.height / 2 - num2 / 2, num, num2));
		GUI.DrawTexture(new Rect(0f, 0f, num, num2), zemin);
		int num5 = Screen.width * cap.width / 800;
		int num6 = num5 * cap.height / cap.width;
		GUI.DrawTexture(new Rect(num / 2 - num5 / 2, num2 / 64, num5, num6), cap);
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		GUI.skin.label.fontSize = (int)fnt40;
		GUI.skin.label.normal.textColor = new Color32(6, 77, 111, byte.MaxValue);
		GUI.Label(new Rect(num / 2 - num5 / 2, -num2 / 64 + 2, num5, num6), txts);
		GUI.skin.label.normal.textColor = Color.white;
		GUI.Label(new Rect(num / 2 - num5 / 2 + 2, -num2 / 64, num5, num6), txts);
		num5 = Screen.width * pizza.width / 800;
		num6 = num5 * pizza.height / pizza.width;
		GUI.skin.label.fontSize = (int)fnt52;
		GUI.BeginGroup(new Rect(num / 2 - num / 32, num2 - num2 / 16 - num2 / 64 - num6 * 2 - num2 / 10, num5, num6));
		GUI.DrawTexture(new Rect(0f, 0f, num5, num6), pizza);
		if (GUI.Button(new Rect(0f, 0f, num5, num6), string.Empty))
		{
			GetPizzas();
		}
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		GUI.skin.label.normal.textColor = new Color32(6, 77, 111, byte.MaxValue);
		GUI.Label(new Rect(num5 / 3, 2f, num5 - num5 / 3, num6), string.Empty + gocnt);
		GUI.skin.label.normal.textColor = Color.white;
		GUI.Label(new Rect(num5 / 3 + 2, 0f, num5 - num5 / 3, num6), string.Empty + gocnt);
		GUI.EndGroup();
		num5 = Screen.width * free.width / 800;
		num6 = num5 * free.height / free.width;
		GUI.skin.label.fontSize = (int)fnt40;
		GUI.BeginGroup(new Rect(num / 2 - num / 32, num2 - num2 / 16 - num6 - num2 / 10, num5, num6));
		GUI.DrawTexture(new Rect(0f, 0f, num5, num6), free);
		if (GUI.Button(new Rect(0f, 0f, num5, num6), string.Empty))
		{
			int @int = PlayerPrefs.GetInt("countinue");
			if (@int < 1)
			{
				SendMessage("ShowHeyzap", 0);
				heytime = 512;
			}
		}
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		GUI.skin.label.normal.textColor = new Color32(6, 77, 111, byte.MaxValue);
		GUI.Label(new Rect(0f, 2f, num5 - num5 / 3, num6), txtf);
		GUI.skin.label.normal.textColor = Color.white;
		GUI.Label(new Rect(2f, 0f, num5 - num5 / 3, num6), txtf);
		GUI.EndGroup();
		num5 = Screen.width * mychar.width / 800;
		num6 = num5 * mychar.height / mychar.width;
		GUI.BeginGroup(new Rect(num / 64, num2 - num2 / 16 - num6 - num2 / 10, num5, num6));
		GUI.DrawTexture(new Rect(0f, 0f, num5, num6), mychar);
		GUI.EndGroup();
		num5 = Screen.width * times.width / 800;
		num6 = num5 * times.height / times.width;
		int num7 = Screen.width * degree.width / 1112;
		int num8 = num7 * degree.height / degree.width;
		int num9 = 0;
		GUI.BeginGroup(new Rect(num / 4 * 3 - num / 16 - num5 / 2, num2 / 4, num5, num6));
		GUI.DrawTexture(new Rect(0f, 0f, num5, num6), times);
		int num10 = rangle / 30 + 1;
		for (int i = 0; i < num10; i++)
		{
			if (i == 0)
			{
				GUIUtility.RotateAroundPivot(0f, new Vector2(num5 / 2, num6 / 2));
			}
			else
			{
				GUIUtility.RotateAroundPivot(30f, new Vector2(num5 / 2, num6 / 2));
				num9 += 30;
			}
			GUI.DrawTexture(new Rect(num5 / 2, num6 / 2 - num8, num7, num8), degree);
		}
		if (num9 >= 0)
		{
			GUIUtility.RotateAroundPivot(-num9, new Vector2(num5 / 2, num6 / 2));
		}
		GUIUtility.RotateAroundPivot(rangle, new Vector2(num5 / 2, num6 / 2));
		if (rangle < 359)
		{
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
		GUI.DrawTexture(new Rect(num5 / 2, num6 / 2 - num8, num7, num8), degree);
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
		bool flag = false;
		while (!flag)
		{
			shy += 12;
			sho += shy;
			if (sho >= Screen.width)
			{
				flag = true;
			}
		}
		transform.SendMessage("PlaySos", 2);
	}

	private void SetLanguage()
	{
		int @int = PlayerPrefs.GetInt("lan");
		switch (@int)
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
		switch (@int)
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
		int @int = PlayerPrefs.GetInt("pizza");
		if (@int >= gocnt)
		{
			@int -= gocnt;
			PlayerPrefs.SetInt("pizza", @int);
			SendMessage("Goon");
			transform.root.SendMessage("ActiveDriver");
		}
	}

	public virtual void SetHeeyFree()
	{
		heywait = 64;
		heytime = 512;
		int num = PlayerPrefs.GetInt("countinue");
		num++;
		PlayerPrefs.SetInt("countinue", num);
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
	private int rangle;
	private int pcnt;
	private int heytime;
	private int gocnt;
	private int sho;
	private int shy;
	private int scsend;
	private object fnt52;
	private object fnt40;
	private object fnt32;
	private string txts;
	private string txtf;
	private int heywait;
}
