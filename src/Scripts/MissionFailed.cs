/*
 * Shows a mission-failed panel that slides in, counts up the run's score and collected amount, and
 * offers retry and home buttons. Start loads textures, then SetFonts, SetLanguage and SetAnim run
 * in that chain: they pick font sizes, pick the labels and font for the stored language, and set
 * an offset that puts the panel off screen. SetStatics is called from outside with the run's
 * numbers; it stores them, picks the count-up step count, and has SetText build the mission text
 * and load the card. Update undoes the offset frame by frame, then runs the count-up, while OnGUI
 * draws everything scaled against an 800-pixel-wide reference. sayl and card are set only through
 * SetStatics, so it has to run before OnGUI draws the card and before Update starts counting.
 */
using UnityEngine;
using System;

[Serializable]
public class MissionFailed : MonoBehaviour
{
    /// <summary>
    /// Panel background; its width sets the panel width w that the rest of the layout is measured
    /// against.
    /// </summary>
    private Texture2D zemin;
    private Texture2D cap;
    private Texture2D banner;
    private Texture2D textarea;
    private Texture2D[] check;
    private Texture2D retry;
    private Texture2D home;
    /// <summary>
    /// Mission icon, loaded by SetText from textures/mini/ followed by the mission id.
    /// </summary>
    private Texture2D card;
    private Texture2D sarea;
    private Texture2D garea;
    private Font fnt;
    /// <summary>
    /// Mission description built by SetText; stays empty when the id is outside 1 to 9.
    /// </summary>
    private string texts = string.Empty;
    /// <summary>
    /// Replaced by SetStatics; read as 0 mission id, 1 target, 2 amount reached, 3 score, 4
    /// collected.
    /// </summary>
    private int[] stats = new int[3];
    /// <summary>
    /// cntsc and cntcl are the values currently shown, climbing toward the totals pscore and
    /// pcollect.
    /// </summary>
    private int cntsc;
    private int pscore;
    private int cntcl;
    private int pcollect;
    /// <summary>
    /// 1 while the count-up runs, 0 otherwise.
    /// </summary>
    private int sayid;
    /// <summary>
    /// Number of steps the count-up is split into: 8, 16 or 32.
    /// </summary>
    private int sayl;
    /// <summary>
    /// sho is the slide offset in pixels and shy the amount it changes per frame.
    /// </summary>
    private int sho;
    private int shy;
    private int fnt40;
    private int fnt28;
    private int fnt24;
    /// <summary>
    /// Title, score caption, retry label and home label, in that order.
    /// </summary>
    private string[] txts;

    public virtual void Start()
    {
        zemin = Resources.Load("textures/opps/zemin") as Texture2D;
        banner = Resources.Load("textures/mission/scbar") as Texture2D;
        textarea = Resources.Load("textures/mission/textarea") as Texture2D;
        retry = Resources.Load("textures/end/replay") as Texture2D;
        home = Resources.Load("textures/opps/home") as Texture2D;
        cap = Resources.Load("textures/mission/graybar") as Texture2D;
        sarea = Resources.Load("textures/end/sarea") as Texture2D;
        garea = Resources.Load("textures/end/garea") as Texture2D;
        SetFonts();
    }
    public virtual void Update()
    {
        // Each step mirrors SetAnim in reverse, so sho reaches exactly 0 on the frame shy reaches
        // 0. With an 800-wide screen, SetAnim leaves shy 96 and sho 816, and this takes 16 frames.
        if (shy > 0)
        {
            sho -= shy;
            shy -= 6;
            if (shy <= 0)
            {
                sayid = 1;
                transform.SendMessage("PlaySos", 4);
            }
        }
        if (sayid == 1)
        {
            // When pcollect is smaller than sayl, the step is 0, and cntcl stays put until the
            // score branch below snaps it to the total.
            if (cntcl < pcollect - pcollect / sayl)
                cntcl += pcollect / sayl;
            else
                cntcl = pcollect;
            // Example: pscore 250 gives sayl 16 and a step of 15; cntsc climbs 15 at a time to
            // 240, which is not below 235, so the next frame snaps it to 250.
            if (cntsc < pscore - pscore / sayl)
                cntsc += Mathf.Max(1, pscore / sayl);
            else
            {
                // The score finishing ends both counters, so the collected value is set to its
                // total even if its own step had not got there.
                cntsc = pscore;
                cntcl = pcollect;
                sayid = 0;
            }
        }
        if (Input.GetKeyDown(KeyCode.Escape))
            Application.LoadLevel("MainScreen");
    }

    public virtual void OnGUI()
    {
        // Three stacked full-screen boxes deepen the backdrop behind the panel.
        GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty);
        GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty);
        GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty);
        // With backgrounds cleared, buttons become invisible hit areas over the textures drawn
        // beneath them.
        GUI.skin.button.normal.background = null;
        GUI.skin.button.active.background = null;
        GUI.skin.button.hover.background = null;
        GUI.skin.label.font = fnt;

        // A negative y offset lifts the panel off the top while sho is large; it settles in place
        // as sho reaches 0.
        GUI.BeginGroup(new Rect(0, -sho, Screen.width, Screen.height));

        // Example: a 600-pixel-wide background on a 1600-pixel-wide screen gives w 1200, and h
        // keeps the texture's aspect ratio.
        int w = Screen.width * zemin.width / 800;
        int h = w * zemin.height / zemin.width;

        GUI.skin.label.fontSize = fnt40;
        GUI.BeginGroup(new Rect(Screen.width / 2 - w / 2, Screen.height / 16, w, h));
        GUI.DrawTexture(new Rect(0, 0, w, h), zemin);
        int swd = Screen.width * cap.width / 800;
        int shd = swd * cap.height / cap.width;
        GUI.DrawTexture(new Rect(w / 2 - swd / 2, h / 64, swd, shd), cap);
        GUI.skin.label.alignment = TextAnchor.MiddleCenter;
        // Each label is drawn twice: a dark copy shifted 2 pixels down or across as a shadow, then
        // the white text.
        GUI.skin.label.normal.textColor = new Color32(6, 77, 111, 255);
        GUI.Label(new Rect(w / 2 - swd / 2, -h / 64 + 2, swd, shd), txts[0]);
        GUI.skin.label.normal.textColor = Color.white;
        GUI.Label(new Rect(w / 2 - swd / 2 + 2, -h / 64, swd, shd), txts[0]);
        swd = Screen.width * textarea.width / 800;
        shd = swd * textarea.height / textarea.width;
        GUI.skin.label.fontSize = fnt28;
        // Mission text box, placed above the middle of the panel using the textarea height.
        GUI.BeginGroup(new Rect(w / 2 - swd / 2, h / 2 - shd * 2 - shd / 4 - h / 16, swd, shd));
        GUI.skin.label.alignment = TextAnchor.LowerCenter;
        GUI.skin.label.normal.textColor = new Color32(6, 77, 111, 255);
        GUI.Label(new Rect(swd / 8, 2, swd - swd / 8, shd), texts);
        GUI.skin.label.normal.textColor = Color.white;
        GUI.Label(new Rect(swd / 8 + 2, 0, swd - swd / 8, shd), texts);

        GUI.EndGroup();
        GUI.skin.label.fontSize = fnt40;
        // Progress row showing reached over target, with the card centered on the left edge of the
        // text area.
        GUI.BeginGroup(new Rect(0, h / 2 - shd * 2 + shd / 3 - h / 16, w, shd * 2));
        GUI.DrawTexture(new Rect(w / 2 - swd / 2, shd / 2, swd, shd), textarea);
        GUI.skin.label.alignment = TextAnchor.MiddleCenter;
        GUI.skin.label.normal.textColor = new Color32(6, 77, 111, 255);
        GUI.Label(new Rect(swd / 4, shd / 2 + 2, swd - swd / 8, shd), (stats[2] + " / ") + stats[1]);
        GUI.skin.label.normal.textColor = Color.white;
        GUI.Label(new Rect(swd / 4 + 2, shd / 2, swd - swd / 8, shd), (stats[2] + " / ") + stats[1]);
        int cardx = Screen.width * card.width / 800;
        int cardy = cardx * card.height / card.width;
        // Both card dimensions come from the texture, so the card needs SetText to have loaded it
        // first.
        GUI.DrawTexture(new Rect(w / 2 - swd / 2 - cardx / 2, shd - cardy / 2, cardx, cardy), card);
        GUI.EndGroup();
        swd = Screen.width * banner.width / 800;
        shd = swd * banner.height / banner.width;
        GUI.skin.label.fontSize = fnt40;
        // The score banner, score box and collected box are stacked up from the bottom of the
        // panel, garea lowest; each offset uses the height of the texture being placed.
        GUI.BeginGroup(new Rect(w / 2 - swd / 2, h - h / 32 - h / 16 - shd * 3 - h / 10, swd, shd));
        GUI.DrawTexture(new Rect(0, 0, swd, shd), banner);
        GUI.skin.label.normal.textColor = new Color32(6, 77, 111, 255);
        GUI.Label(new Rect(0, -shd / 16 + 2, swd, shd), txts[1]);
        GUI.skin.label.normal.textColor = Color.white;
        GUI.Label(new Rect(2, -shd / 16, swd, shd), txts[1]);
        GUI.EndGroup();

        swd = Screen.width * sarea.width / 800;
        shd = swd * sarea.height / sarea.width;
        GUI.BeginGroup(new Rect(w / 2 - swd / 2, h - h / 32 - h / 16 - shd * 2 - h / 10, swd, shd));
        GUI.DrawTexture(new Rect(0, 0, swd, shd), sarea);
        GUI.skin.label.normal.textColor = new Color32(6, 77, 111, 255);
        // cntsc rather than pscore, so the number visibly counts up.
        GUI.Label(new Rect(0, 2, swd, shd), string.Empty + cntsc);
        GUI.skin.label.normal.textColor = Color.white;
        GUI.Label(new Rect(2, 0, swd, shd), string.Empty + cntsc);
        GUI.EndGroup();

        swd = Screen.width * garea.width / 800;
        shd = swd * garea.height / garea.width;
        GUI.BeginGroup(new Rect(w / 2 - swd / 2, h - h / 16 - shd - h / 10, swd, shd));
        GUI.DrawTexture(new Rect(0, 0, swd, shd), garea);
        GUI.skin.label.normal.textColor = new Color32(6, 77, 111, 255);
        GUI.Label(new Rect(swd / 6, 2, swd - swd / 6, shd), string.Empty + cntcl);
        GUI.skin.label.normal.textColor = Color.white;
        GUI.Label(new Rect(swd / 6 + 2, 0, swd - swd / 6, shd), string.Empty + cntcl);
        GUI.EndGroup();
        // Closes the background group; the next EndGroup closes the sliding group.
        GUI.EndGroup();

        GUI.EndGroup();
        // A positive offset moves the buttons down by the same amount, so they slide in from below
        // while the panel comes from above.
        GUI.BeginGroup(new Rect(0, sho, Screen.width, Screen.height));
        swd = Screen.width * retry.width / 800;
        shd = swd * retry.height / retry.width;
        // Retry is centered horizontally, h pixels below the top plus a small margin.
        GUI.BeginGroup(new Rect(Screen.width / 2 - swd / 2, Screen.height / 64 + h, swd, shd));
        GUI.DrawTexture(new Rect(0, 0, swd, shd), retry);
        // The pressed-look texture is swapped in on the same frame the scene load is requested.
        if (GUI.Button(new Rect(0, 0, swd, shd), " "))
        {
            retry = Resources.Load("textures/end/replayf") as Texture2D;
            Application.LoadLevel("GameScreen");
        }
        GUI.skin.label.fontSize = fnt40;
        GUI.skin.label.normal.textColor = new Color32(6, 77, 111, 255);
        GUI.Label(new Rect(swd/5, 2, swd - swd / 5, shd), txts[2]);
        GUI.skin.label.normal.textColor = Color.white;
        GUI.Label(new Rect(swd / 5 + 2, 0, swd - swd / 5, shd), txts[2]);
        GUI.EndGroup();
        swd = Screen.width * home.width / 800;
        shd = swd * home.height / home.width;
        GUI.skin.label.fontSize = fnt24;
        // Home lines up with the panel's left edge rather than the screen center.
        GUI.BeginGroup(new Rect(Screen.width / 2 - w / 2, Screen.height / 64 + h, swd, shd));
        GUI.DrawTexture(new Rect(0, 0, swd, shd), home);
        GUI.skin.label.normal.textColor = new Color32(6, 77, 111, 255);
        // Label sits in the lower half of the home button.
        GUI.Label(new Rect(0, shd/2+2, swd, shd/2), txts[3]);
        GUI.skin.label.normal.textColor = Color.white;
        GUI.Label(new Rect(2, shd/2, swd, shd/2), txts[3]);
        if (GUI.Button(new Rect(0, 0, swd, shd), " "))
        {
            home = Resources.Load("textures/opps/homef") as Texture2D;
            Application.LoadLevel("MainScreen");
        }
        GUI.EndGroup();
        GUI.EndGroup();
    }

    /// <summary>
    /// sts needs at least five entries, since indices 3 and 4 are read directly.
    /// </summary>
    public virtual void SetStatics(int[] sts)
    {
        stats = sts;
        pscore = sts[3];
        pcollect = sts[4];
        // Counters restart at zero so each call replays the count-up from the beginning.
        cntsc = 0;
        cntcl = 0;
        // Lower scores use fewer steps so each step stays meaningful: 60 gives sayl 8 and a step
        // of 7, while 1000 gives 32 and a step of 31.
        sayl = 32;
        if (pscore < 100)
            sayl = 8;
        else if (pscore < 500)
            sayl = 16;
        
        // Mission text and card depend on stats, so this runs after stats is stored.
        SetText(stats[0]);
    }

    /// <summary>
    /// Language 1 gets Turkish mission text; every other language setting falls back to English.
    /// </summary>
    public virtual void SetText(int id)
    {
        int lan = PlayerPrefs.GetInt("lan");
        switch (id)
        {
            case 1:
                {
                    switch (lan)
                    {
                        case 1:
                            {
                                texts = stats[1] + " Altın Topla";
                                break;
                            }
                        default:
                            {
                                texts = "Collect  " + stats[1] + "  Coins";
                                break;
                            }
                    }

                    break;
                }

            case 2:
                {
                    switch (lan)
                    {
                        case 1:
                            {
                                texts = stats[1] + "  Saniye Sür ";
                                break;
                            }
                        default:
                            {
                                texts = "Time Attack  " + stats[1] + "  Seconds";
                                break;
                            }
                    }

                    break;
                }

            case 3:
                {
                    switch (lan)
                    {
                        case 1:
                            {
                                texts = stats[1] + "  Skore Yap ";
                                break;
                            }
                        default:
                            {
                                texts = "Make  " + stats[1] + "  Score";
                                break;
                            }
                    }

                    break;
                }

            case 4:
                {
                    switch (lan)
                    {
                        case 1:
                            {
                                texts = stats[1] + "  Kez Atla ";
                                break;
                            }
                        default:
                            {
                                texts = "Jump  " + stats[1] + "  times";
                                break;
                            }
                    }

                    break;
                }

            case 5:
                {
                    switch (lan)
                    {
                        case 1:
                            {
                                texts = stats[1] + "  Pizza Dilimi Topla ";
                                break;
                            }
                        default:
                            {
                                texts = "Collect  " + stats[1] + "  Pizza pieces";
                                break;
                            }
                    }

                    break;
                }

            case 6:
                {
                    switch (lan)
                    {
                        case 1:
                            {
                                texts = stats[1] + "  Kez Egil";
                                break;
                            }
                        default:
                            {
                                texts = "Bend over  " + stats[1] + "  times";
                                break;
                            }
                    }

                    break;
                }

            case 7:
                {
                    switch (lan)
                    {
                        case 1:
                            {
                                texts = stats[1] + "  Mıknatıs Al";
                                break;
                            }
                        default:
                            {
                                texts = "Collect  " + stats[1] + "  Magnet";
                                break;
                            }
                    }

                    break;
                }

            case 8:
                {
                    switch (lan)
                    {
                        case 1:
                            {
                                texts = stats[1] + "  Kez Rampadan Atla";
                                break;
                            }
                        default:
                            {
                                texts = "High jump  " + stats[1] + "  times";
                                break;
                            }
                    }

                    break;
                }

            case 9:
                {
                    switch (lan)
                    {
                        case 1:
                            {
                                texts = stats[1] + "  Kalkan Al";
                                break;
                            }
                        default:
                            {
                                texts = "Collect  " + stats[1] + "  Shield";
                                break;
                            }
                    }

                    break;
                }
        }
        // Loaded for any id, including ones with no text case.
        card = Resources.Load("textures/mini/" + id) as Texture2D;
    }

    /// <summary>
    /// Screen width picks one of three font-size sets: over 1000, over 700, or smaller.
    /// </summary>
    private void SetFonts()
    {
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
            fnt40 = 36;
            fnt28 = 24;
            fnt24 = 18;
        }
        // Continues the chain begun in Start: fonts, then language, then the slide setup.
        SetLanguage();
    }

    /// <summary>
    /// Builds the slide offset the way Update will remove it: shy grows by 6 and is added to sho
    /// until sho reaches the screen width. For width 800, sho runs 6, 18, 36 and so on, stopping at
    /// 816 with shy 96.
    /// </summary>
    private void SetAnim()
    {
        while (true)
        {
            shy += 6;
            sho += shy;
            if (sho >= Screen.width)
                break;
        }
        // The message goes to components on this object, signalling the start of the slide; Update
        // sends 4 when the slide ends.
        transform.SendMessage("PlaySos", 2);
    }

    /// <summary>
    /// Languages 1 to 8 have their own labels: Turkish, German, Spanish, Italian, Russian, Chinese,
    /// Japanese and Korean; any other value gets English.
    /// </summary>
    private void SetLanguage()
    {
        txts = new string[4];
        int lan = PlayerPrefs.GetInt("lan");
        switch (lan)
        {
            case 1:
                {
                    txts[0] = "Görev Başarısız!";
                    txts[1] = "Skor";
                    txts[2] = "Tekrar";
                    txts[3] = "Ana Menü";
                    break;
                }
            case 2:
                {
                    txts[0] = "Gescheitert!";
                    txts[1] = "Partitur";
                    txts[2] = "Wiederholen";
                    txts[3] = "Zuhause";
                    break;
                }
            case 3:
                {
                    txts[0] = "Fracasado!";
                    txts[1] = "Puntuación";
                    txts[2] = "Reintentar";
                    txts[3] = "Casa";
                    break;
                }
            case 4:
                {
                    txts[0] = "Mancato!";
                    txts[1] = "Punteggio";
                    txts[2] = "Riprova";
                    txts[3] = "Casa";
                    break;
                }
            case 5:
                {
                    txts[0] = "не удалось!";
                    txts[1] = "оценка";
                    txts[2] = "повторите";
                    txts[3] = "домой";
                    break;
                }
            case 6:
                {
                    txts[0] = "失败!";
                    txts[1] = "评分";
                    txts[2] = "重试";
                    txts[3] = "家";
                    break;
                }
            case 7:
                {
                    txts[0] = "失敗した!";
                    txts[1] = "スコア";
                    txts[2] = "再試行";
                    txts[3] = "ホーム";
                    break;
                }
            case 8:
                {
                    txts[0] = "실패!";
                    txts[1] = "점수";
                    txts[2] = "다시 시도";
                    txts[3] = "홈";
                    break;
                }
            default:
                {
                    txts[0] = "Game Failed !";
                    txts[1] = "Score";
                    txts[2] = "Retry";
                    txts[3] = "Home";
                    break;
                }
        }
        // Turkish uses a different font from all other languages.
        if (lan == 1)
            fnt = Resources.Load("fonts/calibri") as Font;
        else
            fnt = Resources.Load("fonts/fnt") as Font;
        // Runs last so the offset is in place before the first frame draws.
        SetAnim();
    }
}
