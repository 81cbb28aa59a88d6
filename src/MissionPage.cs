/*
 * Runs a scrolling mission-map screen in Unity's immediate-mode GUI. Start reads the saved
 * progress, scales every icon position from the screen width and sets the first scroll offset.
 * Update turns touch drags and arrow keys into a decaying scroll velocity and advances the pulse,
 * bob and slide counters that OnGUI reads on every pass. OnGUI draws a tall map made of one bottom
 * section and five stacked upper sections, marks the missions before the saved index as unlocked,
 * and gives a button only to the current one. Pressing that button runs SetMisPage, which fills in
 * the goal text and icon, stores the chosen mission in PlayerPrefs and sets drawstate to 1, so
 * OnGUI shows a detail panel with Play and Back. SetAnim and Update share sho and shy to slide the
 * on-screen controls into place each time the view opens.
 */
using System;
using UnityEngine;

[Serializable]
public class MissionPage : MonoBehaviour
{
    public virtual void Main()
    {
    }

    /// <summary>
    /// Button click sound. Awake sets its volume to zero when the "Fx" preference is 1.
    /// </summary>
    public AudioSource btnso;
    /// <summary>
    /// Played when a mission panel opens. It is muted together with btnso.
    /// </summary>
    public AudioSource siso;
    /// <summary>
    /// Bottom map section, holding missions 0 to 7. Its width, scaled against a 768 pixel
    /// reference, sets the scale for every icon position and for the scroll limit.
    /// </summary>
    public Texture2D bg1;
    /// <summary>
    /// Upper map section. OnGUI draws it five times above bg1, for missions 8 to 39.
    /// </summary>
    public Texture2D bg2;
    /// <summary>
    /// Icon for missions not yet reached. Its pixel size, scaled from the screen width, sets the
    /// size of every mission icon in xys.
    /// </summary>
    public Texture2D locked;
    public Texture2D unlocked;
    private Texture2D zemin;
    private Texture2D home;
    private Texture2D back;
    private Texture2D score;
    private Texture2D miss;
    private Texture2D cap;
    private Texture2D play;
    private Texture2D sup;
    private Font fnt;
    /// <summary>
    /// Index of the current mission: the saved "mm" value minus one, never below 0. Icons below it
    /// show as unlocked, and only the icon equal to it gets a button.
    /// </summary>
    private int currId;
    private int finger;
    /// <summary>
    /// Largest allowed value of hory. Update clamps the scroll against it every frame.
    /// </summary>
    private int limit;
    /// <summary>
    /// Pulse direction for bxy: 0 while it grows and 1 while it shrinks.
    /// </summary>
    private int direction;
    /// <summary>
    /// Mission icon width at index 0 and height at index 1, in screen pixels.
    /// </summary>
    private int[] xys;
    /// <summary>
    /// Pulse amount, from 0 to 10 pixels. It is added to the current mission icon's width and
    /// height.
    /// </summary>
    private int bxy;
    /// <summary>
    /// Extra size added to the home button group. OnGUI shows the home label only while it is 0.
    /// </summary>
    private int b1xy;
    private int cxy;
    private int dir;
    /// <summary>
    /// Icon x positions, local to the map section each mission sits in. SetXYs fills them. There
    /// are 41 slots for 40 missions.
    /// </summary>
    private int[] bxs;
    /// <summary>
    /// Icon y positions, local to each mission's section, in the same layout as bxs.
    /// </summary>
    private int[] bys;
    /// <summary>
    /// Frame counter for the icon pulse. The pulse steps only when the counter reaches exactly 3.
    /// </summary>
    private int time;
    /// <summary>
    /// 0 shows the map with the home and score boxes. 1 shows the mission panel overlay with Play
    /// and Back.
    /// </summary>
    private int drawstate;
    /// <summary>
    /// Saved best score, read once in Awake and printed in the score box.
    /// </summary>
    private int rcrd;
    /// <summary>
    /// Bob offset of the marker texture, from 0 to 32 in steps of 4.
    /// </summary>
    private int suy;
    /// <summary>
    /// Frame counter that advances suy every second frame.
    /// </summary>
    private int sime;
    /// <summary>
    /// Bob direction for suy: 0 while it rises and 1 while it falls.
    /// </summary>
    private int sdir;
    /// <summary>
    /// Scroll offset in pixels, kept between 0 and limit. A larger value moves the whole map down
    /// the screen, which brings the upper sections into view.
    /// </summary>
    private int hory;
    /// <summary>
    /// Scroll velocity, stored as eight times the pixels hory moves in a frame. The extra factor
    /// keeps precision while integer division slows it down.
    /// </summary>
    private int accy;
    /// <summary>
    /// Slide offset for the control groups. SetAnim raises it and Update walks it back to 0.
    /// </summary>
    private int sho;
    /// <summary>
    /// Current slide step. It grows by 8 per step in SetAnim and shrinks by 8 per frame in Update.
    /// </summary>
    private int shy;
    private int butid;
    /// <summary>
    /// Goal text of the mission shown in the panel. SetMisPage sets it.
    /// </summary>
    private string mext;
    /// <summary>
    /// Mission index shown in the panel. It is set from currId just before SetMisPage runs.
    /// </summary>
    private int misid;
    /// <summary>
    /// Label font sizes that SetFonts chooses from the screen width. They go to the large panel
    /// title, the back label and the home label.
    /// </summary>
    private int fnt40;
    private int fnt28;
    private int fnt24;
    /// <summary>
    /// UI labels by index: 0 home, 1 mission title prefix, 2 back, 3 play, 4 score.
    /// </summary>
    private string[] txts;
    /// <summary>
    /// Frames left before Update sends "DisplayLb". 0 means nothing is pending.
    /// </summary>
    private int showtime;
    
    /// <summary>
    /// Allocates the size and position arrays. dir starts at 1.
    /// </summary>
    public MissionPage()
    {
        xys = new int[2];
        dir = 1;
        bxs = new int[41];
        bys = new int[41];
    }
    
    /// <summary>
    /// Order matters here. The textures and sizes must exist before SetXYs, because SetXYs reads
    /// xys and the section sizes. SetFonts also ends in SetAnim, so the controls slide in when the
    /// screen first appears.
    /// </summary>
    public virtual void Start()
    {
        // A missing or 0 "mm" gives -1, which is then raised to 0, so the first mission is
        // current.
        currId = PlayerPrefs.GetInt("mm") - 1;
        if(currId < 0)
            currId = 0;
        home = (Texture2D)Resources.Load("textures/opps/home");
        back = (Texture2D)Resources.Load("textures/select/back");
        score = (Texture2D)Resources.Load("textures/main/score");
        zemin = (Texture2D)Resources.Load("textures/opps/zemin");
        cap = (Texture2D)Resources.Load("textures/miss/cap");
        play = (Texture2D)Resources.Load("textures/end/play");
        sup = (Texture2D)Resources.Load("textures/miss/sup");
        SetFonts();
        int bw;
        // The result is limit = 6*bh - Screen.height, one bg1 height for each of the six sections
        // minus one screen. For example, a 768x1024 screen with a 768x1024 bg1 gives bh 1024 and
        // limit 5120.
        bw = Screen.width*bg1.width/768;
        limit = bw*bg1.height/bg1.width;
        bw = Screen.width*bg1.width/768;
        var bh = bw*bg1.height/bg1.width;
        limit += (bh*5) - Screen.height;
        // The icon size keeps the locked texture's aspect ratio. For example, screen width 1536
        // with a 96x80 texture gives 192x160.
        xys[0] = Screen.width*locked.width/768;
        xys[1] = xys[0]*locked.height/locked.width;
        // SetXYs uses xys to place the icons, so it must run after the two lines above.
        SetXYs();
        // Scrolls up toward later missions, one bg1 height per 7 missions. For example, currId 20
        // gives 20/7 = 2, so hory starts at 2*bh. Missions 0 to 7 start at the bottom.
        if(currId >= 8)
        {
            hory = currId/7*bh;
        }
    }
    
    /// <summary>
    /// Runs before Start. It sets the frame-rate target that the frame-counted animations assume,
    /// and applies the sound and record preferences.
    /// </summary>
    public virtual void Awake()
    {
        Application.targetFrameRate = 60;
        if(PlayerPrefs.GetInt("Fx") == 1)
        {
            siso.audio.volume = 0f;
            btnso.audio.volume = 0f;
        }
        rcrd = PlayerPrefs.GetInt("record");
    }
    
    /// <summary>
    /// Per-frame logic. It eases the slide, fires the delayed message, turns input into scroll, and
    /// advances the pulse and bob counters. Escape closes the panel or leaves the scene.
    /// </summary>
    public virtual void Update()
    {
        // Reverses SetAnim. Each frame it removes the current step from sho, then shrinks the
        // step. For example, after SetAnim leaves sho 224 and shy 56, sho drops by 56, 48 and so
        // on down to 8, ending at exactly 0 with shy 0.
        if(shy > 0)
        {
            sho = sho - shy;
            shy = shy - 8;
        }
        // Counts down after SetMisPage. The message goes once, on the frame the count reaches 0,
        // to components on this GameObject.
        if(showtime > 0)
        {
            showtime--;
            if(showtime == 0)
                SendMessage("DisplayLb");
        }
        int touchIndex;
        int deltax;
        int deltay;
        Touch[] touches = Input.touches;
        touchIndex = 0;
        // Touches are handled in order. A new touch clears accy, so the map stops coasting when
        // touched. Each move adds eight times its vertical delta.
        for(var touchCount = touches.Length; touchIndex < touchCount; ++touchIndex)
        {
            var touch = touches[touchIndex];
            if(touch.phase == TouchPhase.Began)
            {
                finger = 0;
                accy = 0;
            }
            if(touch.phase == TouchPhase.Moved)
            {
                deltax = (int)touch.deltaPosition.x;
                deltay = (int)touch.deltaPosition.y;
                // A drag of 10 pixels up adds 80, which later moves hory down by 10 on the next
                // frame. The map therefore follows the finger.
                accy += deltay*8;
                finger = 1;
            }
            if((touch.phase == TouchPhase.Ended) || (touch.phase == TouchPhase.Canceled))
                finger = 2;
        }
        // Each held arrow key adds one pixel per frame of velocity. Down lowers hory and Up raises
        // it.
        if(Input.GetKey(KeyCode.DownArrow))
            accy = (int)(accy + 8f);
        if(Input.GetKey(KeyCode.UpArrow))
            accy = (int)(accy + -8f);
        // Each frame moves hory by one eighth of accy and removes that eighth from accy. Below 8,
        // accy/8 is 0 in integer division, so the quarter steps finish the decay. For example, 7
        // becomes 6, 5, 4 and then 3, and a value below 4 is set to 0.
        if(Mathf.Abs(accy) > 0)
        {
            hory = hory - (accy/8);
            accy = accy - (accy/8);
            if((Mathf.Abs(accy) < 8) && (Mathf.Abs(accy) > 3))
            {
                hory = hory - (accy/4);
                accy = accy - (accy/4);
            }
            else
                if(Mathf.Abs(accy) < 4)
                accy = 0;
        }
        // Keeps the scroll inside the map, between the bottom section and the top edge given by
        // limit.
        if(hory < 0)
            hory = 0;
        else
            if(hory > limit)
            hory = limit;
        // The pulse advances only in map mode. While the panel is open, time keeps counting past
        // 3. Closing the panel must reset it to 0, or the equality test would never match again.
        time++;
        if(drawstate == 0)
            if(time == 3)
            {
                if(direction == 0)
                {
                    bxy += 2;
                    if(bxy >= 10)
                        direction = 1;
                }
                else
                    if(direction == 1)
                {
                    bxy -= 2;
                    if(bxy <= 0)
                        direction = 0;
                }
                time = 0;
            }
        if(butid > 0)
        {
            switch(dir)
            {
                case 1:
                    if(cxy < 24)
                        cxy += 4;
                    if(cxy == 24)
                        dir = -1;
                    break;
                case -1:
                    if(cxy > 0)
                        cxy -= 4;
                    break;
            }
            switch(butid)
            {
                case 1:
                    b1xy = cxy;
                    if(cxy == 0)
                    {
                        PlayerPrefs.SetInt("niadd", 1);
                        Application.LoadLevel("MainScreen");
                    }
                    break;
            }
            if(dir == -1)
                if(cxy == 0)
                {
                    dir = 1;
                    butid = 0;
                }
        }
        // Same pattern as the pulse, but faster. Every second frame in map mode, suy moves 4
        // pixels between 0 and 32, making the marker bob.
        sime++;
        if(drawstate == 0)
            if(sime >= 2)
            {
                if(sdir == 0)
                {
                    suy += 4;
                    if(suy >= 32)
                        sdir = 1;
                }
                else
                    if(sdir == 1)
                {
                    suy -= 4;
                    if(suy <= 0)
                        sdir = 0;
                }
                sime = 0;
            }
        // The else pairs with the drawstate test. Escape closes an open panel and resets the
        // animation counters. With no panel open, it saves "niadd" as 1 and loads MainScreen.
        if(Input.GetKeyDown(KeyCode.Escape))
            if(drawstate == 1)
        {
            btnso.Play();
            drawstate = 0;
            time = 0;
            sime = 0;
        }
        else
        {
            PlayerPrefs.SetInt("niadd", 1);
            Application.LoadLevel("MainScreen");
        }
    }
    
    /// <summary>
    /// Draws the map sections from the bottom up, then either the home and score controls
    /// (drawstate 0) or the mission panel (drawstate 1). Every size is derived from the screen
    /// width, so the layout scales with the device.
    /// </summary>
    public virtual void OnGUI()
    {
        // With no backgrounds, GUI.Button draws nothing visible and acts only as a hit area over
        // the textures drawn next to it.
        GUI.skin.button.normal.background = null;
        GUI.skin.button.active.background = null;
        GUI.skin.button.hover.background = null;
        GUI.skin.label.font = fnt;
        int bgw;
        int bgh;
        int bgy;
        int wit;
        int i;
        int hei;
        int supw;
        int bg2h;
        bgw = Screen.width*bg1.width/768;
        bgh = bgw*bg1.height/bg1.width;
        // Screen y of the top of bg1. At hory 0, bg1's bottom edge sits on the screen's bottom
        // edge. Each upper section k is drawn at bgy - k*bg2h, directly above the one before.
        bgy = hory + Screen.height - bgh;
        supw = 0;
        hei = 0;
        wit = 0;
        bg2h = 0;
        i = 0;
        // bg1 is drawn only while its top is above the bottom of the screen.
        if(bgy < Screen.height)
        {
            GUI.BeginGroup(new Rect(0f, bgy, bgw, bgh));
            GUI.DrawTexture(new Rect(0f, 0f, bgw, bgh), bg1);
            i = 0;
            // Missions 0 to 7. The current mission is drawn enlarged and clickable. Earlier
            // missions show unlocked, and later ones show locked.
            for(; i < 8; i++)
                if(i == currId)
                {
                    // The enlarged icon is centered on the normal one. For example, bxy 10 moves
                    // it 5 pixels left and up and makes it 10 pixels wider and taller. The button
                    // keeps the normal size.
                    GUI.DrawTexture(new Rect(bxs[i] - (bxy/2), bys[i] - (bxy/2), xys[0] + bxy, xys[1] + bxy), unlocked);
                    if(GUI.Button(new Rect(bxs[i], bys[i], xys[0], xys[1]), " "))
                    {
                        misid = currId;
                        SetMisPage();
                    }
                }
                else
                    if(i < currId)
                    GUI.DrawTexture(new Rect(bxs[i], bys[i], xys[0], xys[1]), unlocked);
                else
                    GUI.DrawTexture(new Rect(bxs[i], bys[i], xys[0], xys[1]), locked);
            // While the current mission is below 7, the bobbing marker is drawn near icon 7. As
            // suy rises, the marker moves down by suy and loses suy/2 of height.
            if(currId < 7)
            {
                supw = Screen.width*sup.width/768;
                hei = supw*sup.height/sup.width;
                GUI.DrawTexture(new Rect(bxs[7] - (supw/8), (bys[7] + ((hei/4)*3)) + suy, supw, hei - (suy/2)), sup);
            }
            GUI.EndGroup();
        }
        // bg2 takes its width from its own texture and its height from bgw, the bg1 width. This
        // matches the bg2h that SetXYs used for the icon positions.
        wit = Screen.width*bg2.width/768;
        bg2h = bgw*bg2.height/bg2.width;
        // Section 1, missions 8 to 13. It is drawn only while bgy is less than two screen heights.
        if(bgy < (Screen.height*2))
        {
            GUI.BeginGroup(new Rect(0f, bgy - bg2h, wit, bg2h));
            GUI.DrawTexture(new Rect(0f, 0f, wit, bg2h), bg2);
            i = 8;
            for(; i < 14; i++)
                if(i == currId)
                {
                    GUI.DrawTexture(new Rect(bxs[i] - (bxy/2), bys[i] - (bxy/2), xys[0] + bxy, xys[1] + bxy), unlocked);
                    if(GUI.Button(new Rect(bxs[i], bys[i], xys[0], xys[1]), " "))
                    {
                        misid = currId;
                        SetMisPage();
                    }
                }
                else
                    if(i < currId)
                    GUI.DrawTexture(new Rect(bxs[i], bys[i], xys[0], xys[1]), unlocked);
                else
                    GUI.DrawTexture(new Rect(bxs[i], bys[i], xys[0], xys[1]), locked);
            GUI.EndGroup();
        }
        // Section 2, missions 14 to 18. It is drawn while bgy is between one and three screen
        // heights. Its marker sits near icon 15 while the current mission is below 15.
        if(bgy < (Screen.height*3))
            if(bgy > Screen.height)
        {
            GUI.BeginGroup(new Rect(0f, bgy - (bg2h*2), wit, bg2h));
            GUI.DrawTexture(new Rect(0f, 0f, wit, bg2h), bg2);
            i = 14;
            for(; i < 19; i++)
                if(i == currId)
                {
                    GUI.DrawTexture(new Rect(bxs[i] - (bxy/2), bys[i] - (bxy/2), xys[0] + bxy, xys[1] + bxy), unlocked);
                    if(GUI.Button(new Rect(bxs[i], bys[i], xys[0], xys[1]), " "))
                    {
                        misid = currId;
                        SetMisPage();
                    }
                }
                else
                    if(i < currId)
                    GUI.DrawTexture(new Rect(bxs[i], bys[i], xys[0], xys[1]), unlocked);
                else
                    GUI.DrawTexture(new Rect(bxs[i], bys[i], xys[0], xys[1]), locked);
            if(currId < 15)
            {
                supw = Screen.width*sup.width/768;
                hei = supw*sup.height/sup.width;
                GUI.DrawTexture(new Rect(bxs[15] - (supw*2), (bys[15] + ((hei/4)*5)) + suy, supw, hei - (suy/2)), sup);
            }
            GUI.EndGroup();
        }
        // Section 3, missions 19 to 24. It is drawn while bgy is between two and four screen
        // heights. Its marker sits above icon 23.
        if(bgy < (Screen.height*4))
            if(bgy > (Screen.height*2))
        {
            GUI.BeginGroup(new Rect(0f, bgy - (bg2h*3), wit, bg2h));
            GUI.DrawTexture(new Rect(0f, 0f, wit, bg2h), bg2);
            i = 19;
            for(; i < 25; i++)
                if(i == currId)
                {
                    GUI.DrawTexture(new Rect(bxs[i] - (bxy/2), bys[i] - (bxy/2), xys[0] + bxy, xys[1] + bxy), unlocked);
                    if(GUI.Button(new Rect(bxs[i], bys[i], xys[0], xys[1]), " "))
                    {
                        misid = currId;
                        SetMisPage();
                    }
                }
                else
                    if(i < currId)
                    GUI.DrawTexture(new Rect(bxs[i], bys[i], xys[0], xys[1]), unlocked);
                else
                    GUI.DrawTexture(new Rect(bxs[i], bys[i], xys[0], xys[1]), locked);
            if(currId < 24)
            {
                supw = Screen.width*sup.width/768;
                hei = supw*sup.height/sup.width;
                GUI.DrawTexture(new Rect(bxs[23] - (supw/8), ((bys[23] - hei) + suy), supw, hei - (suy/2)), sup);
            }
            GUI.EndGroup();
        }
        // Section 4, missions 25 to 30. It is drawn once bgy passes three screen heights. Its
        // marker sits above icon 29 while the current mission is below 30.
        if(bgy > (Screen.height*3))
        {
            GUI.BeginGroup(new Rect(0f, bgy - (bg2h*4), wit, bg2h));
            GUI.DrawTexture(new Rect(0f, 0f, wit, bg2h), bg2);
            i = 25;
            for(; i < 31; i++)
                if(i == currId)
                {
                    GUI.DrawTexture(new Rect(bxs[i] - (bxy/2), bys[i] - (bxy/2), xys[0] + bxy, xys[1] + bxy), unlocked);
                    if(GUI.Button(new Rect(bxs[i], bys[i], xys[0], xys[1]), " "))
                    {
                        misid = currId;
                        SetMisPage();
                    }
                }
                else
                    if(i < currId)
                    GUI.DrawTexture(new Rect(bxs[i], bys[i], xys[0], xys[1]), unlocked);
                else
                    GUI.DrawTexture(new Rect(bxs[i], bys[i], xys[0], xys[1]), locked);
            if(currId < 30)
            {
                supw = Screen.width*sup.width/768;
                hei = supw*sup.height/sup.width;
                GUI.DrawTexture(new Rect(bxs[29] - (supw/8), ((bys[29] - hei) + suy), supw, hei - (suy/2)), sup);
            }
            GUI.EndGroup();
        }
        // Section 5, missions 31 to 39, the topmost. It is drawn once bgy passes three and three
        // quarter screen heights. Its marker sits above icon 39.
        if(bgy > ((Screen.height*4) - (Screen.height/4)))
        {
            GUI.BeginGroup(new Rect(0f, bgy - (bg2h*5), wit, bg2h));
            GUI.DrawTexture(new Rect(0f, 0f, wit, bg2h), bg2);
            i = 31;
            for(; i < 40; i++)
                if(i == currId)
                {
                    GUI.DrawTexture(new Rect(bxs[i] - (bxy/2), bys[i] - (bxy/2), xys[0] + bxy, xys[1] + bxy), unlocked);
                    if(GUI.Button(new Rect(bxs[i], bys[i], xys[0], xys[1]), " "))
                    {
                        misid = currId;
                        SetMisPage();
                    }
                }
                else
                    if(i < currId)
                    GUI.DrawTexture(new Rect(bxs[i], bys[i], xys[0], xys[1]), unlocked);
                else
                    GUI.DrawTexture(new Rect(bxs[i], bys[i], xys[0], xys[1]), locked);
            if(currId < 40)
            {
                supw = Screen.width*sup.width/768;
                hei = supw*sup.height/sup.width;
                GUI.DrawTexture(new Rect(bxs[39] - (supw/8), ((bys[39] - hei) + suy), supw, hei - (suy/2)), sup);
            }
            GUI.EndGroup();
        }
        wit = 0;
        hei = 0;
        // Map-mode controls. The home button sits at the bottom left and the score box at the top
        // right, each with a margin of one thirty-second of the screen width.
        if(drawstate == 0)
        {
            GUI.skin.label.fontSize = fnt24;
            wit = Screen.width*home.width/768;
            hei = wit*home.height/home.width;
            // Offsetting by +sho starts the home button below its place. It rises as Update brings
            // sho back to 0.
            GUI.BeginGroup(new Rect(0f, sho, Screen.width, Screen.height));
            // The group grows by b1xy and shifts by half of it, so a larger home button stays
            // centered.
            GUI.BeginGroup(new Rect((Screen.width/32) - (b1xy/2), (Screen.height - hei) - (Screen.width/32) - (b1xy/2), wit + b1xy, hei + b1xy));
            // On click, the pressed-look texture is swapped in and the click sound plays. Then
            // "niadd" is saved as 1 and MainScreen loads, the same as Escape with no panel open.
            if(GUI.Button(new Rect(0f, 0f, wit, hei), " "))
            {
                home = (Texture2D)Resources.Load("textures/opps/homef");
                btnso.Play();
                PlayerPrefs.SetInt("niadd", 1);
                Application.LoadLevel("MainScreen");
            }
            GUI.DrawTexture(new Rect(0f, 0f, wit + b1xy, hei + b1xy), home);
            if(b1xy == 0)
            {
                GUI.skin.label.normal.textColor = Color.white;
                GUI.Label(new Rect(2f, hei/2, wit, hei/2), txts[0]);
            }
            GUI.EndGroup();
            GUI.EndGroup();
            // Offsetting by -sho starts the score box above its place, so it drops in as the home
            // button rises.
            GUI.BeginGroup(new Rect(0f, -sho, Screen.width, Screen.height));
            wit = Screen.width*score.width/768;
            hei = wit*score.height/score.width;
            GUI.BeginGroup(new Rect((Screen.width - wit) - (Screen.width/32), Screen.width/32, wit, hei));
            GUI.DrawTexture(new Rect(0f, 0f, wit, hei), score);
            GUI.skin.label.alignment = TextAnchor.LowerLeft;
            GUI.skin.label.normal.textColor = new Color32(6, 77, 111, 255);
            // The same text is drawn twice: a dark copy 2 pixels lower, then a white copy on top,
            // which gives a drop shadow. The title and goal text in the panel use the same
            // pairing.
            GUI.Label(new Rect(wit/12, (hei/16) + 2, wit, hei/2), txts[4]);
            GUI.skin.label.normal.textColor = Color.white;
            GUI.Label(new Rect((wit/12) + 2, hei/16, wit, hei/2), txts[4]);
            GUI.skin.label.alignment = TextAnchor.MiddleCenter;
            GUI.skin.label.normal.textColor = new Color32(255, 225, 0, 255);
            GUI.Label(new Rect(2f, (hei/2) - (hei/16), wit, hei/2), string.Empty + rcrd);
            GUI.EndGroup();
            GUI.EndGroup();
        }
        // Panel mode. The map was already drawn in this pass, so the panel covers it.
        if(drawstate == 1)
        {
            // Each box paints the skin's box background over the whole screen. Three layers hide
            // the map more than one would.
            GUI.Box(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty);
            GUI.Box(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty);
            GUI.Box(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty);
            // The panel slides down from above as sho returns to 0.
            GUI.BeginGroup(new Rect(0f, -sho, Screen.width, Screen.height));
            // Panel art is scaled against an 864 pixel reference width, not the map's 768.
            var zw = Screen.width*zemin.width/864;
            var zh = zw*zemin.height/zemin.width;
            GUI.skin.label.fontSize = fnt40;
            GUI.skin.label.alignment = TextAnchor.MiddleCenter;
            GUI.BeginGroup(new Rect((Screen.width/2) - (zw/2), (Screen.height/16) + (Screen.height/32), zw, zh));
            GUI.DrawTexture(new Rect(0f, 0f, zw, zh), zemin);
            var cw = Screen.width*cap.width/864;
            var ch = cw*cap.height/cap.width;
            GUI.DrawTexture(new Rect((zw/2) - (cw/2), zh/64, cw, ch), cap);
            GUI.skin.label.normal.textColor = new Color32(6, 77, 111, 255);
            // Title such as "Mission 5", shown 1-based from misid.
            GUI.Label(new Rect(0f, 2f, zw, ch), txts[1] + (misid + 1));
            GUI.skin.label.normal.textColor = Color.white;
            GUI.Label(new Rect(2f, 0f, zw, ch), txts[1] + (misid + 1));
            cw = Screen.width*miss.width/864;
            ch = cw*miss.height/miss.width;
            // The goal icon that SetMisPage loaded for this mission, centered in the panel's lower
            // half.
            GUI.DrawTexture(new Rect((zw/2) - (cw/2), (zh/2) - (zh/8), cw, ch), miss);
            GUI.skin.label.normal.textColor = new Color32(6, 77, 111, 255);
            GUI.Label(new Rect(0f, (ch - (zh/4)) + (zh/16) + 2, zw, zh/8), mext);
            GUI.skin.label.normal.textColor = Color.white;
            GUI.Label(new Rect(2f, (ch - (zh/4)) + (zh/16), zw, zh/8), mext);
            GUI.EndGroup();
            GUI.EndGroup();
            // The Play and Back buttons slide up from below, opposite the panel.
            GUI.BeginGroup(new Rect(0f, sho, Screen.width, Screen.height));
            wit = Screen.width*play.width/864;
            hei = wit*play.height/play.width;
            // Play is centered just below the panel. The group origin uses the panel height zh, so
            // the buttons follow the panel's size.
            GUI.BeginGroup(new Rect((Screen.width/2) - (wit/2), ((Screen.height/16) - (Screen.height/128)) + zh, zw, zh));
            GUI.DrawTexture(new Rect(0f, 0f, wit, hei), play);
            // The 1-based mission number was already saved under "missid" by SetMisPage, so Play
            // only has to load the game scene.
            if(GUI.Button(new Rect(0f, 0f, wit, hei), " "))
            {
                play = (Texture2D)Resources.Load("textures/end/playf");
                btnso.Play();
                Application.LoadLevel("GameScreen");
            }
            GUI.skin.label.fontSize = fnt40;
            GUI.skin.label.alignment = TextAnchor.MiddleLeft;
            GUI.skin.label.normal.textColor = Color.white;
            GUI.Label(new Rect((wit/3) + 2, 0f, (wit/3)*2, hei), txts[3]);
            GUI.EndGroup();
            wit = Screen.width*back.width/864;
            hei = wit*back.height/back.width;
            GUI.skin.label.fontSize = fnt28;
            GUI.skin.label.alignment = TextAnchor.MiddleCenter;
            // Back shares Play's row but is aligned to the panel's left edge.
            GUI.BeginGroup(new Rect((Screen.width/2) - (zw/2), ((Screen.height/16) - (Screen.height/128)) + zh, wit, hei));
            GUI.DrawTexture(new Rect(0f, 0f, wit, hei), back);
            GUI.skin.label.normal.textColor = Color.white;
            GUI.Label(new Rect(2f, hei/2, wit, hei/2), txts[2]);
            // Returns to the map and resets time and sime, the same as Escape with the panel open.
            if(GUI.Button(new Rect(0f, 0f, wit, hei), " "))
            {
                btnso.Play();
                drawstate = 0;
                time = 0;
                sime = 0;
            }
            GUI.EndGroup();
            GUI.EndGroup();
        }
    }
    
    /// <summary>
    /// Fills bxs and bys with icon positions local to each section's group. The positions are
    /// fractions of the bg1 size for missions 0 to 7 and of bg2h for the rest. It must run after
    /// xys is set, because many positions subtract the icon size.
    /// </summary>
    private void SetXYs()
    {
        int bw;
        int bh;
        int num2;
        int bg2h;
        bw = Screen.width*bg1.width/768;
        bh = bw*bg1.height/bg1.width;
        // For example, with bw 768 and an icon 96 wide, x is 768 - 96 - 192 = 480, a quarter of
        // the width in from the right edge.
        bxs[0] = (bw - xys[0]) - (bw/4);
        bys[0] = ((bh - xys[1]) - (bh/8)) + (bh/20);
        bxs[1] = ((bw - xys[0]) - (bw/2)) - (bw/8);
        bys[1] = (bh - xys[1]) - (bh/8) - (bh/64);
        bxs[2] = (bw/16) + (bw/4);
        bys[2] = ((bh - xys[1]) - (bh/4)) - (bh/24);
        bxs[3] = ((bw/2) - xys[0]) + (bw/8) + (bw/16);
        bys[3] = ((bh/2) - xys[1]) + (bh/6);
        bxs[4] = ((bw - xys[0]) - (bw/4)) + (bw/16);
        bys[4] = ((bh/2) - xys[1]) + (bh/32);
        bxs[5] = (bw/2) - xys[0];
        bys[5] = ((bh/2) - xys[1]) - (bh/32);
        bxs[6] = ((bw/2) - (bw/4)) - (bw/64);
        bys[6] = ((bh/2) - xys[1]) - (bh/4) + (bh/32);
        bxs[7] = ((bw/2) - (bw/4)) - (bw/48);
        bys[7] = bh/128;
        num2 = Screen.width*bg2.width/768;
        // bg2 height at the bg1 width. OnGUI computes the same value, so positions and drawing
        // agree.
        bg2h = bw*bg2.height/bg2.width;
        // Missions 8, 14, 19 and 25 use this same position. Each is the first icon near the bottom
        // left of its section.
        bxs[8] = ((bw/2) - (bw/4)) - (bw/48);
        bys[8] = (bg2h - (bg2h/16)) - xys[1];
        bxs[9] = (bw/2) + (bw/16) - (bw/16);
        bys[9] = (bg2h - (bg2h/4)) - (bg2h/8);
        bxs[10] = (bw - (bw/8)) - (bw/32);
        bys[10] = bg2h/2;
        bxs[11] = (bw/2) - (bw/32);
        bys[11] = ((bg2h/2) - (bg2h/8)) - (bg2h/40);
        bxs[12] = ((bw/2) - (bw/4)) - (bw/64);
        bys[12] = ((bg2h/2) - (bg2h/4)) - (bg2h/40);
        bxs[13] = (bw/4) - (bw/64);
        bys[13] = bg2h/64;
        bxs[14] = ((bw/2) - (bw/4)) - (bw/48);
        bys[14] = (bg2h - (bg2h/16)) - xys[1];
        bxs[15] = (bw/2) + (bw/8);
        bys[15] = ((bg2h - (bg2h/4)) - (bg2h/8)) - (bg2h/32);
        bxs[16] = (bw - (bw/4)) - (bw/16);
        bys[16] = ((bg2h/2) - (bg2h/8)) + (bg2h/32);
        bxs[17] = ((bw/2) - (bw/4)) - (bw/64);
        bys[17] = (bg2h/2) - (bg2h/4);
        bxs[18] = (bw/4) - (bw/64);
        bys[18] = bg2h/64;
        bxs[19] = ((bw/2) - (bw/4)) - (bw/48);
        bys[19] = (bg2h - (bg2h/16)) - xys[1];
        bxs[20] = ((bw/2) + (bw/16)) - (bw/32);
        bys[20] = (bg2h - (bg2h/4)) - (bg2h/8);
        bxs[21] = (bw - (bw/8)) - (bw/16);
        bys[21] = (bg2h/2) + (bg2h/32);
        bxs[22] = (bw/2) - (bw/32);
        bys[22] = ((bg2h/2) - (bg2h/8)) - (bg2h/40);
        bxs[23] = ((bw/2) - (bw/4)) - (bw/64);
        bys[23] = ((bg2h/2) - (bg2h/4)) - (bg2h/40);
        bxs[24] = (bw/4) - (bw/64);
        bys[24] = bg2h/64;
        bxs[25] = ((bw/2) - (bw/4)) - (bw/48);
        bys[25] = (bg2h - (bg2h/16)) - xys[1];
        bxs[26] = (bw/2) + (bw/8);
        bys[26] = ((bg2h - (bg2h/4)) - (bg2h/8)) - (bg2h/32);
        bxs[27] = (bw - (bw/4)) - (bw/32);
        bys[27] = ((bg2h/2) - (bg2h/8)) + (bg2h/32);
        bxs[28] = (bw - (bw/2)) - (bw/16);
        bys[28] = ((bg2h/2) - (bg2h/8)) - (bg2h/32);
        bxs[29] = ((bw/2) - (bw/4)) - (bw/48);
        bys[29] = bg2h/4;
        bxs[30] = ((bw/2) - (bw/4)) - (bw/64);
        bys[30] = bys[29] - (bg2h/6);
        // Missions 31 to 39 are chained, each offset from the one before. They must come after
        // mission 25 and in this order.
        bxs[31] = bxs[25];
        bys[31] = bys[25] + (bg2h/32);
        bxs[32] = bxs[31];
        bys[32] = (bys[31] - (bg2h/6)) + (bg2h/32);
        bxs[33] = bxs[32] + (bw/6);
        bys[33] = (bys[32] - (bg2h/12)) - (bg2h/32);
        bxs[34] = bxs[33] + (bw/4);
        bys[34] = bys[33] - (bg2h/16);
        bxs[35] = (bxs[34] + (bw/8)) + (bw/14);
        bys[35] = bys[34] - (bg2h/12);
        bxs[36] = bxs[35] - (bw/6);
        bys[36] = bys[35] - (bg2h/10);
        bxs[37] = bxs[36] - (bw/4);
        bys[37] = bys[36] - (bg2h/16);
        bxs[38] = (bxs[37] - (bw/6)) - (bw/32);
        bys[38] = bys[37] - (bg2h/10);
        bxs[39] = bxs[38];
        bys[39] = bys[38] - (bg2h/8);
    }
    
    /// <summary>
    /// Opens the detail panel for misid. It picks the goal text and icon, saves the mission number,
    /// starts the slide and schedules "DisplayLb".
    /// </summary>
    private void SetMisPage()
    {
        // The map buttons are still drawn beneath the panel in each OnGUI pass. This early return
        // stops a second press from reopening the panel or replaying the sounds.
        if(drawstate == 1)
            return;
        int lan;
        string textd;
        // Language 1 gets Turkish goal text. Every other value, including the languages
        // SetLanguage supports, falls back to English.
        lan = PlayerPrefs.GetInt("lan");
        btnso.Play();
        // One case per mission, 0 to 39. Each sets the goal text and loads the matching goal icon.
        // Targets grow with the index, for example 190 coins for mission 0 and 750 for mission 9.
        switch(misid)
        {
            case 0:
                switch(lan)
                {
                    case 1:
                        textd = "190  Altın Topla";
                        break;
                    default:
                        textd = "Collect  190  Coins";
                        break;
                }
                miss = (Texture2D)Resources.Load("textures/mmo/coin");
                break;
            case 1:
                switch(lan)
                {
                    case 1:
                        textd = "45 Saniye Sür";
                        break;
                    default:
                        textd = "Time Attack  45  Seconds";
                        break;
                }
                miss = (Texture2D)Resources.Load("textures/mmo/time");
                break;
            case 2:
                switch(lan)
                {
                    case 1:
                        textd = "3700 Skor Yap";
                        break;
                    default:
                        textd = "Make  3700  Score";
                        break;
                }
                miss = (Texture2D)Resources.Load("textures/mmo/flag");
                break;
            case 3:
                switch(lan)
                {
                    case 1:
                        textd = "10 Kez Atla";
                        break;
                    default:
                        textd = "Jump  10  times";
                        break;
                }
                miss = (Texture2D)Resources.Load("textures/mmo/upper");
                break;
            case 4:
                switch(lan)
                {
                    case 1:
                        textd = "4 Pizza Dilimi Topla";
                        break;
                    default:
                        textd = "Collect 4 Pizza pieces";
                        break;
                }
                miss = (Texture2D)Resources.Load("textures/mmo/pizza");
                break;
            case 5:
                switch(lan)
                {
                    case 1:
                        textd = "13 Kez Egil";
                        break;
                    default:
                        textd = "Bend over 13  times";
                        break;
                }
                miss = (Texture2D)Resources.Load("textures/mmo/under");
                break;
            case 6:
                switch(lan)
                {
                    case 1:
                        textd = "5 Mıknatıs Al";
                        break;
                    default:
                        textd = "Collect  5  Magnet";
                        break;
                }
                miss = (Texture2D)Resources.Load("textures/mmo/mag");
                break;
            case 7:
                switch(lan)
                {
                    case 1:
                        textd = "1 Kez Rampadan Atla";
                        break;
                    default:
                        textd = "High jump  1  times";
                        break;
                }
                miss = (Texture2D)Resources.Load("textures/mmo/higher");
                break;
            case 8:
                switch(lan)
                {
                    case 1:
                        textd = "4 Kalkan Al";
                        break;
                    default:
                        textd = "Collect  4  Shield";
                        break;
                }
                miss = (Texture2D)Resources.Load("textures/mmo/sield");
                break;
            case 9:
                switch(lan)
                {
                    case 1:
                        textd = "750  Altın Topla";
                        break;
                    default:
                        textd = "Collect  750  Coins";
                        break;
                }
                miss = (Texture2D)Resources.Load("textures/mmo/coin");
                break;
            case 10:
                switch(lan)
                {
                    case 1:
                        textd = "120 Saniye Sür";
                        break;
                    default:
                        textd = "Time Attack  120  Seconds";
                        break;
                }
                miss = (Texture2D)Resources.Load("textures/mmo/time");
                break;
            case 11:
                switch(lan)
                {
                    case 1:
                        textd = "8000 Skor Yap";
                        break;
                    default:
                        textd = "Make  8000  Score";
                        break;
                }
                miss = (Texture2D)Resources.Load("textures/mmo/flag");
                break;
            case 12:
                switch(lan)
                {
                    case 1:
                        textd = "25 Kez Atla";
                        break;
                    default:
                        textd = "Jump  25  times";
                        break;
                }
                miss = (Texture2D)Resources.Load("textures/mmo/upper");
                break;
            case 13:
                switch(lan)
                {
                    case 1:
                        textd = "8 Pizza Dilimi Topla";
                        break;
                    default:
                        textd = "Collect 8 Pizza pieces";
                        break;
                }
                miss = (Texture2D)Resources.Load("textures/mmo/pizza");
                break;
            case 14:
                switch(lan)
                {
                    case 1:
                        textd = "25 Kez Egil";
                        break;
                    default:
                        textd = "Bend over 25  times";
                        break;
                }
                miss = (Texture2D)Resources.Load("textures/mmo/under");
                break;
            case 15:
                switch(lan)
                {
                    case 1:
                        textd = "8 Mıknatıs Al";
                        break;
                    default:
                        textd = "Collect  8  Magnet";
                        break;
                }
                miss = (Texture2D)Resources.Load("textures/mmo/mag");
                break;
            case 16:
                switch(lan)
                {
                    case 1:
                        textd = "2 Kez Rampadan Atla";
                        break;
                    default:
                        textd = "High jump  2  times";
                        break;
                }
                miss = (Texture2D)Resources.Load("textures/mmo/higher");
                break;
            case 17:
                switch(lan)
                {
                    case 1:
                        textd = "8 Kalkan Al";
                        break;
                    default:
                        textd = "Collect  8  Shield";
                        break;
                }
                miss = (Texture2D)Resources.Load("textures/mmo/sield");
                break;
            case 18:
                switch(lan)
                {
                    case 1:
                        textd = "2100  Altın Topla";
                        break;
                    default:
                        textd = "Collect  2100  Coins";
                        break;
                }
                miss = (Texture2D)Resources.Load("textures/mmo/coin");
                break;
            case 19:
                switch(lan)
                {
                    case 1:
                        textd = "180 Saniye Sür";
                        break;
                    default:
                        textd = "Time Attack  180  Seconds";
                        break;
                }
                miss = (Texture2D)Resources.Load("textures/mmo/time");
                break;
            case 20:
                switch(lan)
                {
                    case 1:
                        textd = "11000 Skor Yap";
                        break;
                    default:
                        textd = "Make  11000  Score";
                        break;
                }
                miss = (Texture2D)Resources.Load("textures/mmo/flag");
                break;
            case 21:
                switch(lan)
                {
                    case 1:
                        textd = "32 Kez Atla";
                        break;
                    default:
                        textd = "Jump  32  times";
                        break;
                }
                miss = (Texture2D)Resources.Load("textures/mmo/upper");
                break;
            case 22:
                switch(lan)
                {
                    case 1:
                        textd = "11 Pizza Dilimi Topla";
                        break;
                    default:
                        textd = "Collect 11 Pizza pieces";
                        break;
                }
                miss = (Texture2D)Resources.Load("textures/mmo/pizza");
                break;
            case 23:
                switch(lan)
                {
                    case 1:
                        textd = "34 Kez Egil";
                        break;
                    default:
                        textd = "Bend over 34  times";
                        break;
                }
                miss = (Texture2D)Resources.Load("textures/mmo/under");
                break;
            case 24:
                switch(lan)
                {
                    case 1:
                        textd = "12 Mıknatıs Al";
                        break;
                    default:
                        textd = "Collect  12  Magnet";
                        break;
                }
                miss = (Texture2D)Resources.Load("textures/mmo/mag");
                break;
            case 25:
                switch(lan)
                {
                    case 1:
                        textd = "4 Kez Rampadan Atla";
                        break;
                    default:
                        textd = "High jump  4  times";
                        break;
                }
                miss = (Texture2D)Resources.Load("textures/mmo/higher");
                break;
            case 26:
                switch(lan)
                {
                    case 1:
                        textd = "13 Kalkan Al";
                        break;
                    default:
                        textd = "Collect  13  Shield";
                        break;
                }
                miss = (Texture2D)Resources.Load("textures/mmo/sield");
                break;
            case 27:
                switch(lan)
                {
                    case 1:
                        textd = "2800  Altın Topla";
                        break;
                    default:
                        textd = "Collect  2800  Coins";
                        break;
                }
                miss = (Texture2D)Resources.Load("textures/mmo/coin");
                break;
            case 28:
                switch(lan)
                {
                    case 1:
                        textd = "300 Saniye Sür";
                        break;
                    default:
                        textd = "Time Attack  300  Seconds";
                        break;
                }
                miss = (Texture2D)Resources.Load("textures/mmo/time");
                break;
            case 29:
                switch(lan)
                {
                    case 1:
                        textd = "27000 Skor Yap";
                        break;
                    default:
                        textd = "Make  27000  Score";
                        break;
                }
                miss = (Texture2D)Resources.Load("textures/mmo/flag");
                break;
            case 30:
                switch(lan)
                {
                    case 1:
                        textd = "320 Saniye Sür";
                        break;
                    default:
                        textd = "Time Attack  320  Seconds";
                        break;
                }
                miss = (Texture2D)Resources.Load("textures/mmo/time");
                break;
            case 31:
                switch(lan)
                {
                    case 1:
                        textd = "3200  Altın Topla";
                        break;
                    default:
                        textd = "Collect  3200  Coins";
                        break;
                }
                miss = (Texture2D)Resources.Load("textures/mmo/coin");
                break;
            case 32:
                switch(lan)
                {
                    case 1:
                        textd = "30000 Skor Yap";
                        break;
                    default:
                        textd = "Make  30000  Score";
                        break;
                }
                miss = (Texture2D)Resources.Load("textures/mmo/flag");
                break;
            case 33:
                switch(lan)
                {
                    case 1:
                        textd = "3500  Altın Topla";
                        break;
                    default:
                        textd = "Collect  3500  Coins";
                        break;
                }
                miss = (Texture2D)Resources.Load("textures/mmo/coin");
                break;
            case 34:
                switch(lan)
                {
                    case 1:
                        textd = "350 Saniye Sür";
                        break;
                    default:
                        textd = "Time Attack  350  Seconds";
                        break;
                }
                miss = (Texture2D)Resources.Load("textures/mmo/time");
                break;
            case 35:
                switch(lan)
                {
                    case 1:
                        textd = "34000 Skor Yap";
                        break;
                    default:
                        textd = "Make  34000  Score";
                        break;
                }
                miss = (Texture2D)Resources.Load("textures/mmo/flag");
                break;
            case 36:
                switch(lan)
                {
                    case 1:
                        textd = "3700  Altın Topla";
                        break;
                    default:
                        textd = "Collect  3700  Coins";
                        break;
                }
                miss = (Texture2D)Resources.Load("textures/mmo/coin");
                break;
            case 37:
                switch(lan)
                {
                    case 1:
                        textd = "38000 Skor Yap";
                        break;
                    default:
                        textd = "Make  38000  Score";
                        break;
                }
                miss = (Texture2D)Resources.Load("textures/mmo/flag");
                break;
            case 38:
                switch(lan)
                {
                    case 1:
                        textd = "390 Saniye Sür";
                        break;
                    default:
                        textd = "Time Attack  390  Seconds";
                        break;
                }
                miss = (Texture2D)Resources.Load("textures/mmo/time");
                break;
            case 39:
                switch(lan)
                {
                    case 1:
                        textd = "41000 Skor Yap";
                        break;
                    default:
                        textd = "Make  41000  Score";
                        break;
                }
                miss = (Texture2D)Resources.Load("textures/mmo/flag");
                break;
            // An index outside 0 to 39 keeps the previous goal text and icon.
            default:
                textd = mext;
                break;
        }
        // These steps run only after the text and icon are ready, because OnGUI draws them as soon
        // as drawstate is 1.
        mext = textd;
        drawstate = 1;
        // Saved 1-based, matching the title shown in the panel.
        PlayerPrefs.SetInt("missid", misid + 1);
        // Restarts the slide, so the panel and buttons animate in.
        SetAnim();
        siso.Play();
        // "DisplayLb" goes out 24 Update frames after the panel opens.
        showtime = 24;
    }
    
    /// <summary>
    /// Chooses three label sizes by screen width. For example, a 768 wide screen falls in the
    /// middle band and gets 52, 40 and 32. After that it loads the strings and font.
    /// </summary>
    private void SetFonts()
    {
        if(Screen.width > 1000)
        {
            fnt40 = 64;
            fnt28 = 56;
            fnt24 = 44;
        }
        else
            if(Screen.width > 700)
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
    /// Fills txts for language codes 1 to 8 and uses English for any other value. It then loads a
    /// font, with a separate one for language 1, and starts the slide.
    /// </summary>
    private void SetLanguage()
    {
        txts = new string[5];
        int lan;
        lan = PlayerPrefs.GetInt("lan");
        switch(lan)
        {
            case 1:
                txts[0] = "Ana Menü";
                txts[1] = "Görev ";
                txts[2] = "Geri";
                txts[3] = "Oyna";
                txts[4] = "Skor";
                break;
            case 2:
                txts[0] = "Zuhause";
                txts[1] = "Mission ";
                txts[2] = "Zurück";
                txts[3] = "Spielen";
                txts[4] = "Partitur";
                break;
            case 3:
                txts[0] = "Casa";
                txts[1] = "Misión ";
                txts[2] = "Espalda";
                txts[3] = "Jugar";
                txts[4] = "Puntuación";
                break;
            case 4:
                txts[0] = "Casa";
                txts[1] = "Missione ";
                txts[2] = "Indietro";
                txts[3] = "Giocare";
                txts[4] = "Punteggio";
                break;
            case 5:
                txts[0] = "домой";
                txts[1] = "миссия ";
                txts[2] = "назад";
                txts[3] = "играть";
                txts[4] = "оценка";
                break;
            case 6:
                txts[0] = "家";
                txts[1] = "使命 ";
                txts[2] = "回";
                txts[3] = "播放";
                txts[4] = "评分";
                break;
            case 7:
                txts[0] = "ホーム";
                txts[1] = "ミッション ";
                txts[2] = "バック";
                txts[3] = "遊ぶ";
                txts[4] = "スコア";
                break;
            case 8:
                txts[0] = "홈";
                txts[1] = "미션 ";
                txts[2] = "다시";
                txts[3] = "재생";
                txts[4] = "점수";
                break;
            default:
                txts[0] = "Home";
                txts[1] = "Mission ";
                txts[2] = "Back";
                txts[3] = "Play";
                txts[4] = "Score";
                break;
        }
        switch(lan)
        {
            case 1:
                // The label skin in OnGUI uses this font for every label it draws.
                fnt = (Font)Resources.Load("fonts/calibri");
                break;
            default:
                fnt = (Font)Resources.Load("fonts/fnt");
                break;
        }
        SetAnim();
    }
    
    /// <summary>
    /// Builds up the slide distance at once. The step grows by 8 and is added to sho until sho
    /// reaches a quarter of the screen height. For example, with height 800 the steps 8 to 56 sum
    /// to 224, leaving sho 224 and shy 56. Update then removes the same steps in reverse, so sho
    /// returns to 0.
    /// </summary>
    private void SetAnim()
    {
        bool done;
        done = false;
        while(!done)
        {
            shy += 8;
            sho = sho + shy;
            if(sho >= Screen.height/4)
                done = true;
        }
    }
}
