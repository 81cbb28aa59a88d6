/*
 * Shows the mission-complete screen: a panel with the mission goal, an achieved-versus-target
 * count, score and collected counters, and Next and Home buttons. Start loads the textures and
 * calls SetFonts, which calls SetLanguage for the labels and font, which calls SetAnim to push the
 * panel off screen. Update slides the panel back in and, once it lands, counts the score and
 * collected values up from zero to the totals that SetStatics supplied. OnGUI redraws everything
 * each frame, scaling each texture to the screen width and offsetting it by the shared slide
 * offset sho.
 */
using System;
using UnityEngine;

[Serializable]
public class MissionSuccess : MonoBehaviour
{
    private Texture2D zemin;

    private Texture2D cap;

    private Texture2D banner;

    private Texture2D textarea;

    private Texture2D next;

    private Texture2D home;

    private Texture2D sarea;

    private Texture2D garea;

    private Texture2D card;

    private Font fnt;

    private string texts = string.Empty;

    /// <summary>
    /// Holds what SetStatics passes in: index 0 is the mission id given to SetText, 1 is the target
    /// shown in the goal text and after the slash, and 2 is the value shown before the slash;
    /// SetStatics also reads indices 3 and 4.
    /// </summary>
    private int[] stats = new int[3];

    /// <summary>
    /// cntsc and cntcl are the displayed score and collected values; Update steps them toward the
    /// totals pscore and pcollect during the count-up.
    /// </summary>
    private int cntsc;

    private int pscore;

    private int cntcl;

    private int pcollect;

    /// <summary>
    /// Set to 1 when the slide-in finishes, which starts the count-up in Update, and back to 0 when
    /// the score counter reaches its total.
    /// </summary>
    private int sayid;

    /// <summary>
    /// Number of frames the count-up is spread over; Update divides by it, and SetStatics sets it
    /// to 8, 16 or 32.
    /// </summary>
    private int sayl;

    /// <summary>
    /// Vertical slide offset in pixels: the panel group is drawn at -sho and the button group at
    /// +sho, so both move in from opposite edges as it falls to zero.
    /// </summary>
    private int sho;

    /// <summary>
    /// Per-frame slide speed; SetAnim builds it up and Update spends it, lowering it by 6 each
    /// frame.
    /// </summary>
    private int shy;

    /// <summary>
    /// Label font sizes for three roles, chosen by SetFonts from the screen width.
    /// </summary>
    private int fnt40;

    private int fnt28;

    private int fnt24;

    private string[] txts;

    public virtual void Start()
    {
        zemin = (Texture2D)Resources.Load("textures/opps/zemin");
        banner = (Texture2D)Resources.Load("textures/mission/scbar");
        next = (Texture2D)Resources.Load("textures/end/next");
        textarea = (Texture2D)Resources.Load("textures/mission/textarea");
        home = (Texture2D)Resources.Load("textures/opps/home");
        cap = (Texture2D)Resources.Load("textures/end/cap");
        sarea = (Texture2D)Resources.Load("textures/end/sarea");
        garea = (Texture2D)Resources.Load("textures/end/garea");
        SetFonts();
        // Default card until SetText loads the card for the actual mission id.
        card = (Texture2D)Resources.Load("textures/mini/" + 1);
    }

    public virtual void Update()
    {
        // Reverses the build-up in SetAnim, so sho lands exactly on zero: on an 800-pixel screen
        // SetAnim ends with shy 96 and sho 816, and subtracting 96, 90, ... 6 removes exactly 816.
        if (shy > 0)
        {
            sho -= shy;
            shy -= 6;
            // Once the speed is spent the panel is in place; this starts the count-up and sends
            // PlaySos with 4 to the components on this GameObject.
            if (shy <= 0)
            {
                sayid = 1;
                transform.SendMessage("PlaySos", 4);
            }
        }
        if (sayid == 1)
        {
            // The collected value steps by pcollect / sayl; if pcollect is smaller than sayl that
            // step is 0, so it holds still until the score branch snaps it to pcollect.
            if (cntcl < pcollect - pcollect / sayl) cntcl += pcollect / sayl;
            else
                cntcl = pcollect;
            // The score steps by at least 1 and stops within one step of the total, then snaps to
            // it. Example: pscore 1000 gives sayl 32 and step 31; counting 0, 31, ... 992 passes
            // the 969 threshold, so the next frame sets 1000.
            if (cntsc < pscore - pscore / sayl) cntsc += Mathf.Max(1, pscore / sayl);
            else
            {
                cntsc = pscore;
                cntcl = pcollect;
                // The count-up ends only when the score counter finishes; the collected counter is
                // forced to its total at the same moment.
                sayid = 0;
            }
        }
        // Escape returns to the main menu at any time, even during the animation.
        if (Input.GetKeyDown(KeyCode.Escape)) Application.LoadLevel("MainScreen");
    }

    public virtual void OnGUI()
    {
        GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty);
        GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty);
        GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty);
        // Without backgrounds the blank-text buttons below become invisible hit areas over their
        // drawn textures; this changes the shared GUI.skin, not only this script's buttons.
        GUI.skin.button.normal.background = null;
        GUI.skin.button.active.background = null;
        GUI.skin.button.hover.background = null;
        GUI.skin.label.font = fnt;
        // Outer group for the result panel, moved up by sho while it slides in; it is closed by
        // the last EndGroup before the button group.
        GUI.BeginGroup(new Rect(0, -sho, Screen.width, Screen.height));
        // Sizes scale from an 800-pixel reference width and keep each texture's aspect ratio: a
        // 400-pixel-wide texture draws 800 wide on a 1600-pixel screen.
        int xs = Screen.width * zemin.width / 800;
        int ys = xs * zemin.height / zemin.width;
        GUI.skin.label.fontSize = fnt40;
        int xsx = Screen.width * cap.width / 800;
        int ysx = xsx * cap.height / cap.width;
        int caph = Screen.width * cap.width / 800 * cap.height / cap.width;
        GUI.BeginGroup(new Rect(Screen.width / 2 - xs / 2, Screen.height / 32, xs, ys + caph / 2));
        // The background starts 3/8 of the cap's height down, so the cap drawn next overlaps its
        // top edge.
        GUI.DrawTexture(new Rect(0, ysx / 2 - ysx / 8, xs, ys), zemin);
        GUI.DrawTexture(new Rect(xs / 2 - xsx / 2, 0, xsx, ysx), cap);
        GUI.skin.label.alignment = TextAnchor.MiddleCenter;
        GUI.skin.label.normal.textColor = new Color32(6, 77, 111, 255);
        // Each label is drawn twice: a dark blue copy offset by 2 pixels as a shadow, then the
        // white text over it.
        GUI.Label(new Rect(xs / 2 - xsx / 2, ysx / 2 - ysx / 16 + 2, xsx, ysx / 2),
            txts[0]);
        GUI.skin.label.normal.textColor = Color.white;
        GUI.Label(new Rect(xs / 2 - xsx / 2 + 2, ysx / 2 - ysx / 16, xsx, ysx / 2),
            txts[0]);
        // xsx and ysx now hold the text area size, which both the goal text group and the stats
        // group below rely on, so this must come before them.
        xsx = Screen.width * textarea.width / 800;
        ysx = xsx * textarea.height / textarea.width;
        GUI.skin.label.fontSize = fnt28;
        GUI.BeginGroup(new Rect(xs / 2 - xsx / 2, ys / 2 - ysx - ys / 10, xsx, ysx));
        GUI.skin.label.alignment = TextAnchor.LowerCenter;
        GUI.skin.label.normal.textColor = new Color32(6, 77, 111, 255);
        GUI.Label(new Rect(xsx / 8, 2, xsx - xsx / 8, ysx), texts);
        GUI.skin.label.normal.textColor = Color.white;
        GUI.Label(new Rect(xsx / 8 + 2, 0, xsx - xsx / 8, ysx), texts);
        GUI.EndGroup();
        GUI.skin.label.fontSize = fnt40;
        // The stats row is drawn on the text area here, and the mission card is centred on the
        // area's left edge and vertical middle so it overlaps that end.
        GUI.BeginGroup(new Rect(0, ys / 2 - ysx / 2 - ys / 10, xs, ysx * 2));
        GUI.DrawTexture(new Rect(xs / 2 - xsx / 2, ysx / 2, xsx, ysx), textarea);
        GUI.skin.label.alignment = TextAnchor.MiddleCenter;
        GUI.skin.label.normal.textColor = new Color32(6, 77, 111, 255);
        GUI.Label(new Rect(xsx / 4, ysx / 2 + 2, xsx - xsx / 8, ysx),
            stats[2] + " / " + stats[1]);
        GUI.skin.label.normal.textColor = Color.white;
        GUI.Label(new Rect(xsx / 4 + 2, ysx / 2, xsx - xsx / 8, ysx),
            stats[2] + " / " + stats[1]);
        int cardx = Screen.width * card.width / 800;
        int cardy = cardx * card.height / card.width;
        GUI.DrawTexture(new Rect(xs / 2 - xsx / 2 - cardx / 2, ysx - cardy / 2, cardx, cardy), card);
        GUI.EndGroup();
        xsx = Screen.width * banner.width / 800;
        ysx = xsx * banner.height / banner.width;
        GUI.skin.label.fontSize = fnt40;
        // The banner, score area and collected area are stacked upward from near the panel bottom,
        // offset by three, two and one of their own heights.
        GUI.BeginGroup(new Rect(xs / 2 - xsx / 2, ys - ys / 32 - ys / 16 - ysx * 3 + caph / 3 - ys / 10,
            xsx, ysx));
        GUI.DrawTexture(new Rect(0, 0, xsx, ysx), banner);
        GUI.skin.label.normal.textColor = new Color32(6, 77, 111, 255);
        GUI.Label(new Rect(0, -ysx / 16 + 2, xsx, ysx), txts[1]);
        GUI.skin.label.normal.textColor = Color.white;
        GUI.Label(new Rect(2, -ysx / 16, xsx, ysx), txts[1]);
        GUI.EndGroup();
        xsx = Screen.width * sarea.width / 800;
        ysx = xsx * sarea.height / sarea.width;
        GUI.BeginGroup(new Rect(xs / 2 - xsx / 2, ys - ys / 32 - ys / 16 - ysx * 2 + caph / 3 - ys / 10,
            xsx, ysx));
        GUI.DrawTexture(new Rect(0, 0, xsx, ysx), sarea);
        GUI.skin.label.normal.textColor = new Color32(6, 77, 111, 255);
        GUI.Label(new Rect(0, 2, xsx, ysx), string.Empty + cntsc);
        GUI.skin.label.normal.textColor = Color.white;
        GUI.Label(new Rect(2, 0, xsx, ysx), string.Empty + cntsc);
        GUI.EndGroup();
        xsx = Screen.width * garea.width / 800;
        ysx = xsx * garea.height / garea.width;
        GUI.BeginGroup(new Rect(xs / 2 - xsx / 2, ys - ys / 16 - ysx + caph / 3 - ys / 10, xsx, ysx));
        GUI.DrawTexture(new Rect(0, 0, xsx, ysx), garea);
        GUI.skin.label.normal.textColor = new Color32(6, 77, 111, 255);
        GUI.Label(new Rect(xsx / 6, 2, xsx - xsx / 6, ysx), string.Empty + cntcl);
        GUI.skin.label.normal.textColor = Color.white;
        GUI.Label(new Rect(xsx / 6 + 2, 0, xsx - xsx / 6, ysx), string.Empty + cntcl);
        GUI.EndGroup();
        GUI.EndGroup();
        GUI.EndGroup();
        // The button group moves up from below by the same sho, mirroring the panel.
        GUI.BeginGroup(new Rect(0, sho, Screen.width, Screen.height));
        xsx = Screen.width * next.width / 800;
        ysx = xsx * next.height / next.width;
        GUI.BeginGroup(new Rect(Screen.width / 2 - xsx / 2,
            Screen.height / 32 + Screen.height / 48 + ys, xsx, ysx));
        GUI.DrawTexture(new Rect(0, 0, xsx, ysx), next);
        // Next raises the stored mission index missid by one and loads MissionScene.
        if (GUI.Button(new Rect(0, 0, xsx, ysx), " "))
        {
            next = (Texture2D)Resources.Load("textures/end/next");
            int mid = PlayerPrefs.GetInt("missid");
            PlayerPrefs.SetInt("missid", mid + 1);
            Application.LoadLevel("MissionScene");
        }
        GUI.skin.label.fontSize = fnt40;
        GUI.skin.label.alignment = TextAnchor.MiddleLeft;
        GUI.skin.label.normal.textColor = new Color32(6, 77, 111, 255);
        GUI.Label(new Rect(xsx / 3, 2, xsx / 3 * 2, ysx), txts[2]);
        GUI.skin.label.normal.textColor = Color.white;
        GUI.Label(new Rect(xsx / 3 + 2, 0, xsx / 3 * 2, ysx), txts[2]);
        GUI.EndGroup();
        xsx = Screen.width * home.width / 800;
        ysx = xsx * home.height / home.width;
        GUI.skin.label.alignment = TextAnchor.MiddleCenter;
        GUI.skin.label.fontSize = fnt24;
        // Home shares the Next button's row but is aligned to the panel's left edge instead of
        // centred.
        GUI.BeginGroup(new Rect(Screen.width / 2 - xs / 2,
            Screen.height / 32 + Screen.height / 48 + ys, xsx, ysx));
        GUI.DrawTexture(new Rect(0, 0, xsx, ysx), home);
        GUI.skin.label.normal.textColor = new Color32(6, 77, 111, 255);
        GUI.Label(new Rect(0, ysx / 2 + 2, xsx, ysx / 2), txts[3]);
        GUI.skin.label.normal.textColor = Color.white;
        GUI.Label(new Rect(2, ysx / 2, xsx, ysx / 2), txts[3]);
        if (GUI.Button(new Rect(0, 0, xsx, ysx), " "))
        {
            home = (Texture2D)Resources.Load("textures/opps/homef");
            Application.LoadLevel("MainScreen");
        }
        GUI.EndGroup();
        GUI.EndGroup();
    }

    /// <summary>
    /// Expects at least five entries: keeps the array, takes the score and collected totals from
    /// indices 3 and 4, resets both counters to zero, and picks the count-up length: a score under
    /// 100 gives 8 frames, under 500 gives 16, otherwise 32. Stats is assigned before SetText
    /// because SetText reads stats[1].
    /// </summary>
    public virtual void SetStatics(int[] sts)
    {
        stats = sts;
        pscore = sts[3];
        pcollect = sts[4];
        cntsc = 0;
        cntcl = 0;
        sayl = 32;
        if (pscore < 100) sayl = 8;
        else if (pscore < 500) sayl = 16;
        SetText(stats[0]);
    }

    /// <summary>
    /// Builds the goal text for mission ids 1 to 9 around the target stats[1], with separate
    /// wording when lan is 1 and English for every other value; other ids leave texts unchanged.
    /// The card texture is loaded for the id in every case.
    /// </summary>
    public virtual void SetText(int id)
    {
        int lan = PlayerPrefs.GetInt("lan");
        switch (id)
        {
            case 1: {
                    switch (lan)
                    {
                        case 1:
                            texts = stats[1] + " Altın Topla";
                            break;

                        default:
                            texts = "Collect  " + stats[1] + "  Coins";
                            break;
                    }
                    ;
                    break;
                }
            case 2: {
                    switch (lan)
                    {
                        case 1:
                            texts = stats[1] + "  Saniye Sür ";
                            break;

                        default:
                            texts = "Time Attack  " + stats[1] + "  Seconds";
                            break;
                    }
                    ;
                    break;
                }
            case 3: {
                    switch (lan)
                    {
                        case 1:
                            texts = stats[1] + "  Skore Yap ";
                            break;

                        default:
                            texts = "Make  " + stats[1] + "  Score";
                            break;
                    }
                    ;
                    break;
                }
            case 4: {
                    switch (lan)
                    {
                        case 1:
                            texts = stats[1] + "  Kez Atla ";
                            break;
                        default:
                            texts = "Jump  " + stats[1] + "  times";
                            break;
                    }
                    break;
                }
            case 5: {
                    switch (lan)
                    {
                        case 1:
                            texts = stats[1] + "  Pizza Dilimi Topla ";
                            break;

                        default:
                            texts = "Collect  " + stats[1] + "  Pizza pieces";
                            break;
                    }
                    ;
                    break;
                }
            case 6: {
                    switch (lan)
                    {
                        case 1:
                            texts = stats[1] + "  Kez Egil";
                            break;

                        default:
                            texts = "Bend over  " + stats[1] + "  times";
                            break;
                    }
                    ;
                    break;
                }
            case 7: {
                    switch (lan)
                    {
                        case 1:
                            texts = stats[1] + "  Mıknatıs Al";
                            break;

                        default:
                            texts = "Collect  " + stats[1] + "  Magnet";
                            break;
                    }
                    ;
                    break;
                }
            case 8: {
                    switch (lan)
                    {
                        case 1:
                            texts = stats[1] + "  Kez Rampadan Atla";
                            break;

                        default:
                            texts = "High jump  " + stats[1] + "  times";
                            break;
                    }
                    ;
                    break;
                }
            case 9: {
                    switch (lan)
                    {
                        case 1:
                            texts = stats[1] + "  Kalkan Al";
                            break;

                        default:
                            texts = "Collect  " + stats[1] + "  Shield";
                            break;
                    }
                    ;
                    break;
                }
        }
        ;
        card = (Texture2D)Resources.Load("textures/mini/" + id);
    }

    /// <summary>
    /// Three size tiers by screen width: above 1000 pixels 64/56/44, above 700 52/40/32, otherwise
    /// 36/24/18; then it sets the language, which also arms the slide.
    /// </summary>
    private void SetFonts()
    {
        if (Screen.width > 1000)
        {
            fnt40 = 64;
            fnt28 = 56;
            fnt24 = 44;
        }
        else
            if (Screen.width > 700)
        {
            fnt40 = 52;
            fnt28 = 40;
            fnt24 = 32;
        }
        else
        {
            fnt40 = 36;
            fnt28 = 24;
            fnt24 = 18;
        }
        SetLanguage();
    }

    /// <summary>
    /// Runs in a single call: the speed grows by 6 per step until sho reaches the screen width,
    /// leaving sho and shy for Update to unwind. Example, width 800: after 16 steps shy is 96 and
    /// sho 816.
    /// </summary>
    private void SetAnim()
    {
        while (!(false))
        {
            shy += 6;
            sho += shy;
            if (sho >= Screen.width) break;
        }
        // Sends PlaySos with 2 as the slide begins.
        transform.SendMessage("PlaySos", 2);
    }

    private void SetLanguage()
    {
        // Labels are title, score caption, Next and Home; lan 1 to 8 each pick a translation, and
        // any other value falls back to English.
        txts = new string[4];
        int lan = PlayerPrefs.GetInt("lan");
        switch (lan)
        {
            case 1: {
                    txts[0] = "Tebrikler !";
                    txts[1] = "Skor";
                    txts[2] = "Sonraki";
                    txts[3] = "Ana Menü";
                    break;
                }
            case 2: {
                    txts[0] = "Gratulation !";
                    txts[1] = "Partitur";
                    txts[2] = "Nächste";
                    txts[3] = "Zuhause";
                    break;
                }
            case 3: {
                    txts[0] = "Felicitaciones !";
                    txts[1] = "Puntuación";
                    txts[2] = "Siguiente";
                    txts[3] = "Casa";
                    break;
                }
            case 4: {
                    txts[0] = "Complimenti !";
                    txts[1] = "Punteggio";
                    txts[2] = "Prossimo";
                    txts[3] = "Casa";
                    break;
                }
            case 5: {
                    txts[0] = "поздравления !";
                    txts[1] = "оценка";
                    txts[2] = "следующий";
                    txts[3] = "домой";
                    break;
                }
            case 6: {
                    txts[0] = "祝贺 !";
                    txts[1] = "评分";
                    txts[2] = "下一个";
                    txts[3] = "家";
                    break;
                }
            case 7: {
                    txts[0] = "祝辞 !";
                    txts[1] = "スコア";
                    txts[2] = "次の";
                    txts[3] = "ホーム";
                    break;
                }
            case 8: {
                    txts[0] = "축하 !";
                    txts[1] = "점수";
                    txts[2] = "다음";
                    txts[3] = "홈";
                    break;
                }
            default: {
                    txts[0] = "Congrulations !";
                    txts[1] = "Score";
                    txts[2] = "Next";
                    txts[3] = "Home";
                    break;
                }
        }
        ;
        // lan 1 loads its own font; every other value uses the shared one.
        switch (lan)
        {
            case 1:
                fnt = (Font)Resources.Load("fonts/calibri");
                break;

            default:
                fnt = (Font)Resources.Load("fonts/fnt");
                break;
        }
        SetAnim();
    }
}
