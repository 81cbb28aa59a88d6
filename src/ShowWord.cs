/*
 * Shows a row of 3 to 6 letter tiles, cut from sprite sheets and chosen by the stored "wordid",
 * that slides down into view, holds for about 120 frames and then slides back up. Start loads the
 * sheets and sizes the cells. WordsIds then picks the tile table and layout, and SetAnim parks the
 * row above the screen. Update first runs that parking motion backwards to bring the row in, then
 * accelerates it out and calls ControllWord once it is a screen width up. OnGUI draws the row at a
 * vertical offset of sho, with the first "useword" tiles coloured differently.
 */
using UnityEngine;

[System.Serializable]
public class ShowWord : MonoBehaviour
{
/// <summary>
/// Sprite sheets drawn whole behind each tile's clip: foc for tiles below useword, unfoc for the
/// rest. The width of foc also sets the on-screen scale. green and gray are the matching cell
/// backgrounds.
/// </summary>
private Texture2D foc;
private Texture2D unfoc;
private Texture2D green;
private Texture2D gray;

/// <summary>
/// woh is the drawn size of a whole sheet, and wh and wv are one cell of a six-wide grid, so a
/// cell's column and row times these give its offset inside the sheet.
/// </summary>
private int woh;
private int wh;
private int wv;

/// <summary>
/// shose is the phase (0 while entering or holding, 1 while leaving), shy is the per-frame step,
/// sho is how far the row sits above its resting place, and time counts frames.
/// </summary>
private int shose = 0;
private int shy = 0;
private int sho = 0;
private int time = 0;

/// <summary>
/// wos is the stride between tile left edges, worx is the left edge of the first tile, and wocnt is
/// the tile count.
/// </summary>
private int wos;
private int worx;
private int wocnt;

/// <summary>
/// Column and row of each tile's cell in the sheet, one entry per tile.
/// </summary>
private int[] wordidx;
private int[] wordidy;

/// <summary>
/// Tiles whose index is below this are drawn highlighted, so 0 highlights none.
/// </summary>
private int useword;

public void Start()
{
foc = (Texture2D)Resources.Load("textures/task/foc");
unfoc = (Texture2D)Resources.Load("textures/task/unfoc");
gray = (Texture2D)Resources.Load("textures/task/gray");
green = (Texture2D)Resources.Load("textures/task/green");

// Scaling by screen width keeps the row the same fraction of the screen. For example, a 1200-wide
// sheet on a 900-wide screen gives woh 600 and cells of 100.
woh = Screen.width*foc.width/1800;
wh = woh/6;
wv = woh/6;

WordsIds();
}

public void Update()
{
// Entering: each frame removes the last step SetAnim added and shrinks the step by 4, so sho lands
// exactly on 0 when shy reaches 0. Leaving: the step grows by 4 each frame until the row is a
// screen width up, then ControllWord runs.
if (shose == 0 && shy>0)
{sho -= shy; shy -= 4;}
else if (shose == 1)
{shy += 4; sho += shy; if (sho >= Screen.width) ControllWord();}

time++;

// After 120 frames the leave phase starts, and "PlaySos" is sent with 3.
if (time > 120 && shose == 0)
{sho = 1; shose = 1; transform.SendMessage("PlaySos", 3);}
}

public void OnGUI()
{
// Subtracting sho lifts the whole strip. At 0 it rests one twelfth down the screen, and its
// one-eighth-screen height clips anything lower.
GUI.BeginGroup(new Rect(0, Screen.height/12 - sho, Screen.width, Screen.height/8));

for (int i = 0; i < wocnt; i++)
{
// Each tile group clips to one cell, so drawing the full sheet shifted by minus the cell's column
// and row shows only that cell. For example, cell (2,1) with wh 100 draws the sheet at
// (-200,-100).
GUI.BeginGroup(new Rect(worx+i*wos, 0, wh, wv));
if (i<useword)
{
GUI.DrawTexture(new Rect(0, 0, wh, wv),green);
GUI.DrawTexture(new Rect(-wordidx[i]*wh, -wordidy[i]*wv, woh, woh),foc);
}
else
{
GUI.DrawTexture(new Rect(0, 0, wh, wv),gray);
GUI.DrawTexture(new Rect(-wordidx[i]*wh, -wordidy[i]*wv, woh, woh),unfoc);
}
GUI.EndGroup();
}

GUI.EndGroup();
}

private void WordsIds()
{
// A value with no case, including 0 when the key is absent, falls to the default table, which
// matches case 1.
int wid = PlayerPrefs.GetInt("wordid");

// Each case sets the tile count and fills both arrays to that length with column (x) and row (y)
// indices.
switch(wid)
{
case 1:
wocnt = 4;
wordidx = new int[wocnt];
wordidy = new int[wocnt];

wordidx[0] = 0; wordidx[1] = 0; wordidx[2] = 0; wordidx[3] = 4;
wordidy[0] = 1; wordidy[1] = 0; wordidy[2] = 2; wordidy[3] = 0;
break;

case 2:
wocnt = 5;
wordidx = new int[wocnt];
wordidy = new int[wocnt];

wordidx[0] = 2; wordidx[1] = 5; wordidx[2] = 0; wordidx[3] = 1; wordidx[4] = 0;
wordidy[0] = 0; wordidy[1] = 2; wordidy[2] = 0; wordidy[3] = 4; wordidy[4] = 4;
break;

case 3:
wocnt = 4;
wordidx = new int[wocnt];
wordidy = new int[wocnt];

wordidx[0] = 1; wordidx[1] = 2; wordidx[2] = 4; wordidx[3] = 4;
wordidy[0] = 0; wordidy[1] = 1; wordidy[2] = 1; wordidy[3] = 0;
break;

case 4:
wocnt = 3;
wordidx = new int[wocnt];
wordidy = new int[wocnt];

wordidx[0] = 5; wordidx[1] = 2; wordidx[2] = 1;
wordidy[0] = 2; wordidy[1] = 3; wordidy[2] = 2;
break;

case 5:
wocnt = 5;
wordidx = new int[wocnt];
wordidy = new int[wocnt];

wordidx[0] = 2; wordidx[1] = 1; wordidx[2] = 2; wordidx[3] = 5; wordidx[4] = 3;
wordidy[0] = 0; wordidy[1] = 1; wordidy[2] = 1; wordidy[3] = 1; wordidy[4] = 0;
break;

case 6:
wocnt = 5;
wordidx = new int[wocnt];
wordidy = new int[wocnt];

wordidx[0] = 0; wordidx[1] = 2; wordidx[2] = 3; wordidx[3] = 4; wordidx[4] = 5;
wordidy[0] = 3; wordidy[1] = 3; wordidy[2] = 2; wordidy[3] = 0; wordidy[4] = 2;
break;

case 7:
wocnt = 4;
wordidx = new int[wocnt];
wordidy = new int[wocnt];

wordidx[0] = 5; wordidx[1] = 0; wordidx[2] = 2; wordidx[3] = 4;
wordidy[0] = 2; wordidy[1] = 0; wordidy[2] = 0; wordidy[3] = 0;
break;

case 8:
wocnt = 5;
wordidx = new int[wocnt];
wordidy = new int[wocnt];

wordidx[0] = 0; wordidx[1] = 2; wordidx[2] = 1; wordidx[3] = 4; wordidx[4] = 0;
wordidy[0] = 2; wordidy[1] = 2; wordidy[2] = 2; wordidy[3] = 0; wordidy[4] = 4;
break;

case 9:
wocnt = 6;
wordidx = new int[wocnt];
wordidy = new int[wocnt];

wordidx[0] = 0; wordidx[1] = 2; wordidx[2] = 2; wordidx[3] = 0; wordidx[4] = 5; wordidx[5] = 4;
wordidy[0] = 1; wordidy[1] = 2; wordidy[2] = 2; wordidy[3] = 1; wordidy[4] = 1; wordidy[5] = 0;
break;

case 10:
wocnt = 6;
wordidx = new int[wocnt];
wordidy = new int[wocnt];

wordidx[0] = 0; wordidx[1] = 5; wordidx[2] = 2; wordidx[3] = 0; wordidx[4] = 3; wordidx[5] = 4;
wordidy[0] = 0; wordidy[1] = 2; wordidy[2] = 0; wordidy[3] = 0; wordidy[4] = 0; wordidy[5] = 0;
break;

case 11:
wocnt = 6;
wordidx = new int[wocnt];
wordidy = new int[wocnt];

wordidx[0] = 0; wordidx[1] = 2; wordidx[2] = 1; wordidx[3] = 2; wordidx[4] = 2; wordidx[5] = 1;
wordidy[0] = 0; wordidy[1] = 0; wordidy[2] = 3; wordidy[3] = 1; wordidy[4] = 2; wordidy[5] = 2;
break;

case 12:
wocnt = 4;
wordidx = new int[wocnt];
wordidy = new int[wocnt];

wordidx[0] = 3; wordidx[1] = 5; wordidx[2] = 0; wordidx[3] = 0;
wordidy[0] = 2; wordidy[1] = 1; wordidy[2] = 0; wordidy[3] = 4;
break;

case 13:
wocnt = 4;
wordidx = new int[wocnt];
wordidy = new int[wocnt];

wordidx[0] = 0; wordidx[1] = 2; wordidx[2] = 0; wordidx[3] = 1;
wordidy[0] = 2; wordidy[1] = 2; wordidy[2] = 3; wordidy[3] = 3;
break;

case 14:
wocnt = 6;
wordidx = new int[wocnt];
wordidy = new int[wocnt];

wordidx[0] = 3; wordidx[1] = 5; wordidx[2] = 2; wordidx[3] = 3; wordidx[4] = 4; wordidx[5] = 5;
wordidy[0] = 0; wordidy[1] = 2; wordidy[2] = 1; wordidy[3] = 3; wordidy[4] = 0; wordidy[5] = 2;
break;

case 15:
wocnt = 4;
wordidx = new int[wocnt];
wordidy = new int[wocnt];

wordidx[0] = 2; wordidx[1] = 2; wordidx[2] = 2; wordidx[3] = 5;
wordidy[0] = 0; wordidy[1] = 2; wordidy[2] = 2; wordidy[3] = 1;
break;

case 16:
wocnt = 5;
wordidx = new int[wocnt];
wordidy = new int[wocnt];

wordidx[0] = 0; wordidx[1] = 3; wordidx[2] = 2; wordidx[3] = 5; wordidx[4] = 1;
wordidy[0] = 3; wordidy[1] = 2; wordidy[2] = 2; wordidy[3] = 2; wordidy[4] = 3;
break;

case 17:
wocnt = 5;
wordidx = new int[wocnt];
wordidy = new int[wocnt];

wordidx[0] = 3; wordidx[1] = 2; wordidx[2] = 1; wordidx[3] = 1; wordidx[4] = 0;
wordidy[0] = 2; wordidy[1] = 1; wordidy[2] = 4; wordidy[3] = 4; wordidy[4] = 0;
break;

case 18:
wocnt = 4;
wordidx = new int[wocnt];
wordidy = new int[wocnt];

wordidx[0] = 4; wordidx[1] = 4; wordidx[2] = 4; wordidx[3] = 4;
wordidy[0] = 3; wordidy[1] = 0; wordidy[2] = 0; wordidy[3] = 1;
break;

case 19:
wocnt = 5;
wordidx = new int[wocnt];
wordidy = new int[wocnt];

wordidx[0] = 0; wordidx[1] = 2; wordidx[2] = 1; wordidx[3] = 1; wordidx[4] = 1;
wordidy[0] = 2; wordidy[1] = 2; wordidy[2] = 2; wordidy[3] = 3; wordidy[4] = 1;
break;

case 20:
wocnt = 5;
wordidx = new int[wocnt];
wordidy = new int[wocnt];

wordidx[0] = 0; wordidx[1] = 3; wordidx[2] = 4; wordidx[3] = 4; wordidx[4] = 3;
wordidy[0] = 3; wordidy[1] = 2; wordidy[2] = 0; wordidy[3] = 0; wordidy[4] = 0;
break;

case 21:
wocnt = 4;
wordidx = new int[wocnt];
wordidy = new int[wocnt];

wordidx[0] = 0; wordidx[1] = 2; wordidx[2] = 5; wordidx[3] = 1;
wordidy[0] = 1; wordidy[1] = 1; wordidy[2] = 0; wordidy[3] = 3;
break;

case 22:
wocnt = 4;
wordidx = new int[wocnt];
wordidy = new int[wocnt];

wordidx[0] = 0; wordidx[1] = 4; wordidx[2] = 0; wordidx[3] = 5;
wordidy[0] = 4; wordidy[1] = 0; wordidy[2] = 0; wordidy[3] = 2;
break;

case 23:
wocnt = 5;
wordidx = new int[wocnt];
wordidy = new int[wocnt];

wordidx[0] = 1; wordidx[1] = 2; wordidx[2] = 5; wordidx[3] = 3; wordidx[4] = 0;
wordidy[0] = 0; wordidy[1] = 1; wordidy[2] = 2; wordidy[3] = 0; wordidy[4] = 3;
break;

case 24:
wocnt = 4;
wordidx = new int[wocnt];
wordidy = new int[wocnt];

wordidx[0] = 1; wordidx[1] = 2; wordidx[2] = 2; wordidx[3] = 5;
wordidy[0] = 1; wordidy[1] = 2; wordidy[2] = 3; wordidy[3] = 2;
break;

case 25:
wocnt = 6;
wordidx = new int[wocnt];
wordidy = new int[wocnt];

wordidx[0] = 0; wordidx[1] = 2; wordidx[2] = 0; wordidx[3] = 0; wordidx[4] = 4; wordidx[5] = 5;
wordidy[0] = 3; wordidy[1] = 3; wordidy[2] = 2; wordidy[3] = 2; wordidy[4] = 0; wordidy[5] = 2;
break;

case 26:
wocnt = 5;
wordidx = new int[wocnt];
wordidy = new int[wocnt];

wordidx[0] = 5; wordidx[1] = 2; wordidx[2] = 1; wordidx[3] = 1; wordidx[4] = 0;
wordidy[0] = 0; wordidy[1] = 3; wordidy[2] = 2; wordidy[3] = 2; wordidy[4] = 4;
break;

case 27:
wocnt = 4;
wordidx = new int[wocnt];
wordidy = new int[wocnt];

wordidx[0] = 2; wordidx[1] = 2; wordidx[2] = 1; wordidx[3] = 0;
wordidy[0] = 0; wordidy[1] = 1; wordidy[2] = 3; wordidy[3] = 4;
break;

case 28:
wocnt = 6;
wordidx = new int[wocnt];
wordidy = new int[wocnt];

wordidx[0] = 1; wordidx[1] = 5; wordidx[2] = 2; wordidx[3] = 3; wordidx[4] = 0; wordidx[5] = 4;
wordidy[0] = 0; wordidy[1] = 2; wordidy[2] = 1; wordidy[3] = 0; wordidy[4] = 1; wordidy[5] = 0;
break;

case 29:
wocnt = 4;
wordidx = new int[wocnt];
wordidy = new int[wocnt];

wordidx[0] = 5; wordidx[1] = 2; wordidx[2] = 0; wordidx[3] = 3;
wordidy[0] = 2; wordidy[1] = 2; wordidy[2] = 0; wordidy[3] = 0;
break;

case 30:
wocnt = 6;
wordidx = new int[wocnt];
wordidy = new int[wocnt];

wordidx[0] = 4; wordidx[1] = 2; wordidx[2] = 1; wordidx[3] = 1; wordidx[4] = 4; wordidx[5] = 5;
wordidy[0] = 3; wordidy[1] = 1; wordidy[2] = 2; wordidy[3] = 3; wordidy[4] = 0; wordidy[5] = 2;
break;

case 31:
wocnt = 6;
wordidx = new int[wocnt];
wordidy = new int[wocnt];

wordidx[0] = 0; wordidx[1] = 3; wordidx[2] = 5; wordidx[3] = 2; wordidx[4] = 1; wordidx[5] = 0;
wordidy[0] = 3; wordidy[1] = 2; wordidy[2] = 2; wordidy[3] = 1; wordidy[4] = 2; wordidy[5] = 1;
break;

default:
wocnt = 4;
wordidx = new int[wocnt];
wordidy = new int[wocnt];

wordidx[0] = 0; wordidx[1] = 0; wordidx[2] = 0; wordidx[3] = 4;
wordidy[0] = 1; wordidy[1] = 0; wordidy[2] = 2; wordidy[3] = 0;
break;
}

useword = PlayerPrefs.GetInt("useword");

// Tiles sit a cell plus a sixteenth apart, and worx centres the row. For example, width 900, wos
// 106 and four tiles give 450 - 212 = 238.
wos = wh+wh/16;
worx = Screen.width/2 - wocnt * wos/2;
// Six-tile rows move a further half stride plus an eighth of a cell to the left. With the numbers
// above, 132 becomes 67.
if (wocnt>5) worx -= wos/2 + wh/8;

SetAnim();
}

/// <summary>
/// Runs the leave acceleration in one go so the row starts above the screen. Steps of 4, 8, 12 and
/// so on accumulate until sho reaches the width; for example, width 800 stops at step 80 with sho
/// 840, and Update's entry phase unwinds those 20 steps back to 0. It then sends "PlaySos" with 2.
/// </summary>
private void SetAnim()
{
while(!false)
{
shy +=4;
sho += shy;
if (sho >= Screen.width) break;
}

transform.SendMessage("PlaySos", 2);

}

/// <summary>
/// Runs once the row is a screen width up. An empty stored "word" sends "ShowWordGift" to this
/// object's components, and any other value sends "UnShowWords".
/// </summary>
private void ControllWord()
{
string wor = PlayerPrefs.GetString("word");

if (wor.Equals(string.Empty) || wor.Length <= 0) SendMessage("ShowWordGift");
else SendMessage("UnShowWords");
}
}
