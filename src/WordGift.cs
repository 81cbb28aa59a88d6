/*
 * Shows a banner reading "Won" with a pizza icon and "1" that slides down, holds for 120 frames
 * and slides back up, then adds one to the stored "pizza" count and sends "NoGift". The motion
 * uses the same shose/shy/sho/time scheme as ShowWord. SetFonts calls SetAnim from Start to park
 * the banner above the screen.
 */
using UnityEngine;

[System.Serializable]
public class WordGift : MonoBehaviour
{
private Texture2D banner;
private Texture2D pizza;

private Font fnt;
private int shose = 0;
private int shy = 0;
private int sho = 0;
private int time = 0;

private int fnt40;

public void Start()
{
banner = (Texture2D)Resources.Load("textures/task/banner");
pizza = (Texture2D)Resources.Load("textures/store/pizza");

SetFonts();
}

public void Update()
{
if (shose == 0 && shy>0)
{sho -= shy; shy -= 4;}
else if (shose == 1)
{shy += 4; sho += shy; if (sho >= Screen.width) AddPizza();}

time++;

if (time > 120 && shose == 0)
{sho = 1; shose = 1; transform.SendMessage("PlaySos", 3);}
}

public void OnGUI()
{
GUI.skin.button.normal.background = null;
GUI.skin.button.active.background = null;
GUI.skin.button.hover.background = null;

GUI.skin.label.font = fnt;

GUI.BeginGroup(new Rect(0, Screen.height/12 - sho, Screen.width, Screen.height/8));

// The banner scales with screen width and keeps its aspect ratio, and the pizza icon scales the
// same way against 864.
int ww = Screen.width*banner.width/1536;
int wh = ww*banner.height/banner.width;

GUI.BeginGroup(new Rect(Screen.width/2-ww/2, 0, ww, wh));

GUI.DrawTexture(new Rect(0, 0, ww, wh),banner);

GUI.skin.label.alignment = TextAnchor.MiddleCenter;

GUI.skin.label.normal.textColor = new Color32(6,77,111,255);
// Each text is drawn twice: a dark copy 2 px lower, then a white copy 2 px to the right, giving a
// drop shadow.
GUI.Label(new Rect(ww/8,2,ww/2,wh),"Won");
GUI.skin.label.normal.textColor = Color.white;
GUI.Label(new Rect(ww/8+2,0,ww/2,wh),"Won");

int gw = Screen.width*pizza.width/864;
int gh = gw*pizza.height/pizza.width;

GUI.DrawTexture(new Rect(ww/2+ww/16, wh/2 - gh/2, gw, gh), pizza);

GUI.skin.label.fontSize = fnt40;
GUI.skin.label.alignment = TextAnchor.MiddleLeft;

GUI.skin.label.normal.textColor = new Color32(6,77,111,255);
GUI.Label(new Rect(ww/2+ww/16+gw+gw/8,2,ww/2,wh),"1");
GUI.skin.label.normal.textColor = Color.white;
GUI.Label(new Rect(ww/2+ww/16+gw+gw/8+2,0,ww/2,wh),"1");

GUI.EndGroup();

GUI.EndGroup();
}

private void SetAnim()
{
while(!false)
{
shy += 4;
sho += shy;
if (sho >= Screen.width) break;
}

transform.SendMessage("PlaySos", 2);
}

private void SetFonts()
{
int lan = PlayerPrefs.GetInt("lan");

switch (lan)
{
case 1:
fnt = (Font)Resources.Load("fonts/calibri");
break;

default:
fnt = (Font)Resources.Load("fonts/fnt");
break;
}

// Count text size steps with screen width: 80 above 1000, 56 above 700, otherwise 40.
if (Screen.width>1000) fnt40 = 80;
else if (Screen.width>700) fnt40 = 56; else  fnt40 = 40;

SetAnim();
}

private void AddPizza()
{
// A missing key reads as 0, so the first gift stores 1.
int pc = PlayerPrefs.GetInt("pizza");
pc++;
PlayerPrefs.SetInt("pizza", pc);

SendMessage("NoGift");
}
}
