/*
 * Shows an in-game pause overlay whose two panel groups slide in from off-screen, then slide out
 * and run a frame-counted 3-2-1 countdown before sending "Resumed" to this GameObject. Start calls
 * SetFonts, which picks font sizes, calls SetAnim to push the panels fully off-screen and sets
 * state to 0, so Update can slide them back in. SetStatics must run before the first OnGUI,
 * because only it fills check, checks, texts and txts. It takes mission progress and target pairs,
 * chooses a met or unmet icon for each mission, and builds the localized strings. The shared
 * fields sho, shy and shose drive the slide animation, and state, time and dtime drive the
 * countdown.
 */
using UnityEngine;
using System;

[Serializable]
public class PauseScreen : MonoBehaviour
{
    /// <summary>
    /// Background panel texture, whose scaled size w by h anchors most of the layout in OnGUI.
    /// </summary>
    private Texture2D zemin;
    private Texture2D cap;
    private Texture2D banner;
    private Texture2D textarea;
    /// <summary>
    /// One icon per mission row, loaded by FreeLevel as check2 when the mission is met and check1
    /// otherwise.
    /// </summary>
    private Texture2D[] check;
    private Texture2D resume;
    private Texture2D home;
    private Font fnt;
    /// <summary>
    /// Mission sentences for the three rows, in the same order as checks and check.
    /// </summary>
    private string[] texts = new string[3];
    /// <summary>
    /// 1 when the matching mission's current value has reached its target, otherwise 0.
    /// </summary>
    private int[] checks = new int[3];
    /// <summary>
    /// Slide offset in pixels: the upper group is drawn at -sho and the lower group at +sho, so 0
    /// means both are in place.
    /// </summary>
    private int sho;
    /// <summary>
    /// 0 while the panel is shown or sliding, 1 during the countdown; SetFonts sets it to 0 during
    /// Start.
    /// </summary>
    private int state = -1;
    /// <summary>
    /// Countdown value drawn in state 1; it starts at 3 and drops by one every 50 frames.
    /// </summary>
    private int dtime;
    private int time;
    /// <summary>
    /// Stored "freedom" value plus one, appended to the reward label.
    /// </summary>
    private int rew;
    /// <summary>
    /// Slide direction: 0 slides the panels in, 1 slides them out.
    /// </summary>
    private int shose;
    /// <summary>
    /// Per-frame slide step, which changes by 6 each frame so the motion speeds up or slows down.
    /// </summary>
    private int shy;
    /// <summary>
    /// Font sizes in pixels, chosen from screen width by SetFonts.
    /// </summary>
    private int fnt80;
    private int fnt40;
    private int fnt28;
    private int fnt24;
    /// <summary>
    /// Six UI strings: title, missions heading, reward prefix, banner text, resume label and home
    /// label.
    /// </summary>
    private string[] txts;

    public void Start()
    {
        zemin = (Texture2D)Resources.Load("textures/opps/zemin");
        banner = (Texture2D)Resources.Load("textures/pause/get");
        textarea = (Texture2D)Resources.Load("textures/pause/tarea");
        resume = (Texture2D)Resources.Load("textures/end/resume");
        home = (Texture2D)Resources.Load("textures/opps/home");
        cap = (Texture2D)Resources.Load("textures/opps/upred");
        SetFonts();
        // PlayerPrefs.GetInt returns 0 for a missing key, so rew is at least 1 when "freedom" has
        // never been stored.
        rew = PlayerPrefs.GetInt("freedom") + 1;
    }

    public void Update()
    {
        if (state == 0)
        {
            // Undoes SetAnim step by step. At width 800, SetAnim leaves sho 816 and shy 96; here
            // sho drops by 96, 90, and so on down to 6, landing exactly on 0 with shy 0.
            if (shose == 0 && shy > 0)
            {
                sho -= shy;
                shy -= 6;
            }
            else if (shose == 1)
            {
                // The step grows again from shy's current value. Once the panels pass the screen
                // width, the countdown begins.
                shy += 6;
                sho += shy;
                if (sho >= Screen.width)
                {
                    state = 1;
                    dtime = 3;
                    // Sends "PlaySos" with argument 2 to this GameObject's components, the same
                    // call SetAnim makes.
                    transform.SendMessage("PlaySos", 2);
                }
            }
        }
        else if (state == 1)
        {
            // The countdown is counted in frames, not seconds, so its real duration depends on
            // frame rate.
            time++;
            if (time == 50)
            {
                dtime--;
                time = 0;
                // Only when dtime reaches exactly 0 is "Resumed" sent.
                if (dtime == 0)
                    SetAct();
            }
        }

        // Same effect as the resume button: it starts the slide-out from sho 1.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            sho = 1;
            shose = 1;
        }
    }

    public void OnGUI()
    {
        if (state == 0)
        {
            // Three overlapping boxes stack their translucency to darken the scene more than a
            // single box would.
            GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty);
            GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty);
            GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty);

            // Clearing the button backgrounds makes the buttons below invisible click areas over
            // their drawn textures.
            GUI.skin.button.normal.background = null;
            GUI.skin.button.active.background = null;
            GUI.skin.button.hover.background = null;
            GUI.skin.label.font = fnt;

            // Upper group: the panel moves upward as sho grows.
            GUI.BeginGroup(new Rect(0, -sho, Screen.width, Screen.height));

            // Textures are scaled against an 800-pixel-wide reference with their aspect ratio
            // kept; a 400x300 texture on a 1200-wide screen becomes 600x450.
            int w = Screen.width * zemin.width / 800;
            int h = w * zemin.height / zemin.width;

            GUI.skin.label.fontSize = fnt40;

            GUI.BeginGroup(new Rect(Screen.width / 2 - w / 2, Screen.height / 2 - Screen.height / 32 - h / 2, w, h));
            GUI.DrawTexture(new Rect(0, 0, w, h), zemin);

            int fw = Screen.width * cap.width / 800;
            int fh = fw * cap.height / cap.width;

            GUI.DrawTexture(new Rect(w / 2 - fw / 2, h / 64, fw, fh), cap);
            GUI.skin.label.alignment = TextAnchor.MiddleCenter;
            GUI.skin.label.normal.textColor = new Color32(6, 77, 111, 255);
            // Each label is drawn twice: a dark copy 2 px lower, then the face color 2 px to the
            // right, giving a drop shadow.
            GUI.Label(new Rect(w / 2 - fw / 2, -h / 64 + 2, fw, fh), txts[0]);
            GUI.skin.label.normal.textColor = Color.white;
            GUI.Label(new Rect(w / 2 - fw / 2 + 2, -h / 64, fw, fh), txts[0]);

            GUI.skin.label.fontSize = fnt28;

            GUI.BeginGroup(new Rect(w / 8, h / 10, w, fh));
            GUI.skin.label.alignment = TextAnchor.LowerLeft;
            GUI.skin.label.normal.textColor = new Color32(6, 77, 111, 255);
            GUI.Label(new Rect(0, 2, w, fh), txts[1]);
            GUI.skin.label.normal.textColor = Color.white;
            GUI.Label(new Rect(2, 0, w, fh), txts[1]);
            GUI.EndGroup();

            GUI.BeginGroup(new Rect(-w / 32, h / 10, w, fh));
            GUI.skin.label.alignment = TextAnchor.LowerRight;
            GUI.skin.label.normal.textColor = new Color32(6, 77, 111, 255);
            // Reward prefix plus rew, drawn in yellow over the shadow.
            GUI.Label(new Rect(0, 2, w, fh), txts[2] + rew);
            GUI.skin.label.normal.textColor = new Color32(255, 225, 0, 255);
            GUI.Label(new Rect(2, 0, w, fh), txts[2] + rew);
            GUI.EndGroup();

            // Top of the first mission row: the scaled cap height plus h/10, minus h/128.
            int tfh = Screen.width * cap.width / 800 * cap.height / cap.width;
            tfh += h / 10 - h / 128;

            GUI.skin.label.fontSize = fnt24;
            for (int i = 0; i < 3; i++)
            {
                // For i of 1 or more, fh still holds the textarea height from the previous pass,
                // so rows are spaced by that height plus h/40.
                GUI.BeginGroup(new Rect(0, tfh + (fh + h / 40) * i, w, fh));

                fw = Screen.width * check[i].width / 800;
                fh = fw * check[i].height / check[i].width;
                GUI.DrawTexture(new Rect(w / 32, 0, fw, fh), check[i]);

                fw = Screen.width * textarea.width / 800;
                fh = fw * textarea.height / textarea.width;
                // The text area starts one check-icon height to the right of the icon's left edge
                // at w/32.
                GUI.DrawTexture(new Rect(w / 32 + fh, 0, fw, fh), textarea);

                GUI.skin.label.alignment = TextAnchor.MiddleLeft;
                GUI.skin.label.normal.textColor = new Color32(6, 77, 111, 255);
                GUI.Label(new Rect(w / 32 + w / 64 + fh, 2, fw, fh), texts[i]);
                GUI.skin.label.normal.textColor = Color.white;
                GUI.Label(new Rect(w / 32 + w / 64 + fh + 2, 0, fw, fh), texts[i]);

                GUI.EndGroup();
            }

            fw = Screen.width * banner.width / 800;
            fh = fw * banner.height / banner.width;
            GUI.skin.label.fontSize = fnt40;
            // The banner is vertically centered at h - h/4 - h/32 inside the panel; its text
            // starts a third of the way in, leaving the left part of the image free.
            GUI.BeginGroup(new Rect(w / 2 - fw / 2, h - h / 4 - h / 32 - fh / 2, fw, fh));

            GUI.DrawTexture(new Rect(0, 0, fw, fh), banner);
            GUI.skin.label.alignment = TextAnchor.MiddleCenter;
            GUI.skin.label.normal.textColor = new Color32(6, 77, 111, 255);
            GUI.Label(new Rect(fw / 3, 2, fw - fw / 3, fh), txts[3]);
            GUI.skin.label.normal.textColor = Color.white;
            GUI.Label(new Rect(fw / 3 + 2, 0, fw - fw / 3, fh), txts[3]);

            GUI.EndGroup();

            GUI.EndGroup();

            GUI.EndGroup();

            // Lower group: the buttons move downward as sho grows, mirroring the upper group.
            GUI.BeginGroup(new Rect(0, sho, Screen.width, Screen.height));

            fw = Screen.width * resume.width / 800;
            fh = fw * resume.height / resume.width;

            GUI.BeginGroup(new Rect(Screen.width / 2 - fw / 2, Screen.height / 2 - Screen.height / 32 + Screen.height / 64 + h / 2 - h / 10, fw, fh));
            GUI.DrawTexture(new Rect(0, 0, fw, fh), resume);

            // Clicking resume starts the same slide-out as Escape.
            if (GUI.Button(new Rect(0, 0, fw, fh), " "))
            {
                sho = 1;
                shose = 1;
            }

            GUI.skin.label.fontSize = fnt40;
            GUI.skin.label.alignment = TextAnchor.MiddleCenter;
            GUI.skin.label.normal.textColor = new Color32(6, 77, 111, 255);
            GUI.Label(new Rect(0, 2, fw, fh), txts[4]);
            GUI.skin.label.normal.textColor = Color.white;
            GUI.Label(new Rect(2, 0, fw, fh), txts[4]);
            GUI.EndGroup();

            fw = Screen.width * home.width / 800;
            fh = fw * home.height / home.width;

            GUI.skin.label.fontSize = fnt24;

            // The home button's left edge lines up with the background panel's left edge,
            // Screen.width/2 - w/2.
            GUI.BeginGroup(new Rect(Screen.width / 2 - w / 2, Screen.height / 2 - Screen.height / 32 + Screen.height / 64 + h / 2 - h / 10, fw, fh));
            GUI.DrawTexture(new Rect(0, 0, fw, fh), home);
            GUI.skin.label.normal.textColor = new Color32(6, 77, 111, 255);
            GUI.Label(new Rect(0, fh / 2 + 2, fw, fh / 2), txts[5]);
            GUI.skin.label.normal.textColor = Color.white;
            GUI.Label(new Rect(2, fh / 2, fw, fh / 2), txts[5]);

            if (GUI.Button(new Rect(0, 0, fw, fh), " "))
            {
                // Swaps to the pressed texture before loading the "MainScreen" scene.
                home = (Texture2D)Resources.Load("textures/opps/homef");
                Application.LoadLevel("MainScreen");
            }
            GUI.EndGroup();

            GUI.EndGroup();
        }
        else if (state == 1)
        {
            // The countdown number is drawn full-screen and centered, with the same shadow
            // technique.
            GUI.skin.label.fontSize = fnt80;
            GUI.skin.label.alignment = TextAnchor.MiddleCenter;
            GUI.skin.label.normal.textColor = new Color32(6, 77, 111, 255);
            GUI.Label(new Rect(0, 2, Screen.width, Screen.height), string.Empty + dtime);
            GUI.skin.label.normal.textColor = Color.white;
            GUI.Label(new Rect(2, 0, Screen.width, Screen.height), string.Empty + dtime);
        }
    }

    /// <summary>
    /// Expects at least six values as current/target pairs: 0/1 score, 2/3 coins, 4/5 pizza pieces.
    /// </summary>
    public void SetStatics(int[] sts)
    {
        FreeLevel(sts);
    }

    private void FreeLevel(int[] sta)
    {
        check = new Texture2D[3];

        // A mission counts as met once current is greater than or equal to target; for example,
        // 120 coins against a target of 100 gives checks[1] = 1.
        if (sta[2] >= sta[3])
            checks[1] = 1;
        else
            checks[1] = 0;
        if (checks[1] == 1)
            check[1] = (Texture2D)Resources.Load("textures/pause/check2");
        else
            check[1] = (Texture2D)Resources.Load("textures/pause/check1");
        if (sta[0] >= sta[1])
            checks[0] = 1;
        else
            checks[0] = 0;
        if (checks[0] == 1)
            check[0] = (Texture2D)Resources.Load("textures/pause/check2");
        else
            check[0] = (Texture2D)Resources.Load("textures/pause/check1");
        if (sta[4] >= sta[5])
            checks[2] = 1;
        else
            checks[2] = 0;
        if (checks[2] == 1)
            check[2] = (Texture2D)Resources.Load("textures/pause/check2");
        else
            check[2] = (Texture2D)Resources.Load("textures/pause/check1");

        // The mission text only needs the targets, at indices 1, 3 and 5.
        SetLanguage(sta);
    }

    private void SetFonts()
    {
        // Width breakpoints: above 1000, above 700, otherwise the smallest set.
        if (Screen.width > 1000)
        {
            fnt80 = 160;
            fnt40 = 64;
            fnt28 = 56;
            fnt24 = 44;
        }
        else if (Screen.width > 700)
        {
            fnt80 = 128;
            fnt40 = 52;
            fnt28 = 40;
            fnt24 = 32;
        }
        else
        {
            fnt80 = 80;
            fnt40 = 36;
            fnt28 = 24;
            fnt24 = 18;
        }
        fnt = (Font)Resources.Load("fonts/fnt");
        // The panels are moved off-screen before state becomes 0, so the first Update slides them
        // in rather than showing them at rest.
        SetAnim();
        state = 0;
    }

    private void SetLanguage(int[] sta)
    {
        txts = new string[6];
        // A value outside 1 to 8, including 0 for an unset key, falls through to the English
        // strings.
        int lan = PlayerPrefs.GetInt("lan");
        if (lan == 1)
        {
            txts[0] = "Oyun Durduruldu !";
            txts[1] = "Görevler";
            // txts[2] is a prefix; OnGUI appends rew to it.
            txts[2] = "Ödül x ";
            txts[3] = "Bedeva 3 Pizza";
            txts[4] = "Devam";
            txts[5] = "Ana Menü";
            // Only the Turkish branch writes its own mission sentences; the other languages reuse
            // the English ones.
            texts[0] = sta[1] + " skor yap.";
            texts[1] = sta[3] + " altın topla.";
            texts[2] = sta[5] + " pizza dilimi al.";
        }
        else if (lan == 2)
        {
            txts[0] = "Spiel Pausiert !";
            txts[1] = "Mission";
            txts[2] = "Belohnung x ";
            txts[3] = "Kostenlos 3 Pizza";
            txts[4] = "Lebenslauf";
            txts[5] = "Zuhause";
            texts[0] = "Score " + sta[1] + " points for one run.";
            texts[1] = "Collect " + sta[3] + " coins.";
            texts[2] = "Collect " + sta[5] + " Pizza pieces.";
        }
        else if (lan == 3)
        {
            txts[0] = "Juego En Pausa !";
            txts[1] = "Misión";
            txts[2] = "Recompensa x ";
            txts[3] = "Libre 3 Pizza";
            txts[4] = "Currículum";
            txts[5] = "Casa";
            texts[0] = "Score " + sta[1] + " points for one run.";
            texts[1] = "Collect " + sta[3] + " coins.";
            texts[2] = "Collect " + sta[5] + " Pizza pieces.";
        }
        else if (lan == 4)
        {
            txts[0] = "Gioco in Pausa !";
            txts[1] = "Missione";
            txts[2] = "Ricompensa x ";
            txts[3] = "Libero 3 Pizza";
            txts[4] = "Curriculum Vitae";
            txts[5] = "Casa";
            texts[0] = "Score " + sta[1] + " points for one run.";
            texts[1] = "Collect " + sta[3] + " coins.";
            texts[2] = "Collect " + sta[5] + " Pizza pieces.";
        }
        else if (lan == 5)
        {
            txts[0] = "игра приостановлена !";
            txts[1] = "миссия";
            txts[2] = "награда x ";
            txts[3] = "бесплатно 3 Pizza";
            txts[4] = "продолжить";
            txts[5] = "домой";
            texts[0] = "Score " + sta[1] + " points for one run.";
            texts[1] = "Collect " + sta[3] + " coins.";
            texts[2] = "Collect " + sta[5] + " Pizza pieces.";
        }
        else if (lan == 6)
        {
            txts[0] = "游戏暂停 !";
            txts[1] = "使命";
            txts[2] = "奖励 x ";
            txts[3] = "免费 3 Pizza";
            txts[4] = "简历";
            txts[5] = "家";
            texts[0] = "Score " + sta[1] + " points for one run.";
            texts[1] = "Collect " + sta[3] + " coins.";
            texts[2] = "Collect " + sta[5] + " Pizza pieces.";
        }
        else if (lan == 7)
        {
            txts[0] = "ゲームが一時停止 !";
            txts[1] = "ミッション";
            txts[2] = "報酬 x ";
            txts[3] = "無料で 3 Pizza";
            txts[4] = "履歴書";
            txts[5] = "ホーム";
            texts[0] = "Score " + sta[1] + " points for one run.";
            texts[1] = "Collect " + sta[3] + " coins.";
            texts[2] = "Collect " + sta[5] + " Pizza pieces.";
        }
        else if (lan == 8)
        {
            txts[0] = "게임이 일시 정지 !";
            txts[1] = "미션";
            txts[2] = "보상 x ";
            txts[3] = "무료 3 Pizza";
            txts[4] = "이력서";
            txts[5] = "홈";
            texts[0] = "Score " + sta[1] + " points for one run.";
            texts[1] = "Collect " + sta[3] + " coins.";
            texts[2] = "Collect " + sta[5] + " Pizza pieces.";
        }
        else
        {
            txts[0] = "Game Paused !";
            txts[1] = "Missions";
            txts[2] = "Reward x ";
            txts[3] = "Free 3 Pizza";
            txts[4] = "Resume";
            txts[5] = "Home";
            texts[0] = "Score " + sta[1] + " points for one run.";
            texts[1] = "Collect " + sta[3] + " coins.";
            texts[2] = "Collect " + sta[5] + " Pizza pieces.";
        }
    }

    private void SetAct()
    {
        // Sent without a receiver requirement, to the components on this GameObject.
        SendMessage("Resumed");
    }

    private void SetAnim()
    {
        // Runs the slide-out to completion in one call. At width 800, shy reaches 96 and sho 816
        // after 16 steps, the values Update then unwinds.
        bool done = false;
        while (!done)
        {
            shy += 6;
            sho += shy;
            if (sho >= Screen.width)
                done = true;
        }
        transform.SendMessage("PlaySos", 2);
    }
}
