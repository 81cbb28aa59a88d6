using System;
using UnityEngine;

[Serializable]
public class MissionPage : MonoBehaviour
{
    public virtual void Main()
    {
    }

    public AudioSource btnso;
    public AudioSource siso;
    public Texture2D bg1;
    public Texture2D bg2;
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
    private int currId;
    private int finger;
    private int limit;
    private int direction;
    private int[] xys;
    private int bxy;
    private int b1xy;
    private int cxy;
    private int dir;
    private int[] bxs;
    private int[] bys;
    private int time;
    private int drawstate;
    private int rcrd;
    private int suy;
    private int sime;
    private int sdir;
    private int hory;
    private int accy;
    private int sho;
    private int shy;
    private int butid;
    private string mext;
    private int misid;
    private object fnt40;
    private object fnt28;
    private object fnt24;
    private string[] txts;
    private int showtime;
    
    public MissionPage()
    {
        xys = new int[2];
        dir = 1;
        bxs = new int[41];
        bys = new int[41];
    }
    
    public virtual void Start()
    {
        MissionPage _ = this;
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
        _.SetFonts();
        int num;
        num = Screen.width*bg1.width/768;
        limit = num*bg1.height/bg1.width;
        num = Screen.width*bg1.width/768;
        var num1 = num*bg1.height/bg1.width;
        limit += (num1*5) - Screen.height;
        xys[0] = Screen.width*locked.width/768;
        xys[1] = xys[0]*locked.height/locked.width;
        _.SetXYs();
        if(currId >= 8)
        {
            var num2 = currId/7;
            hory = num2*num1;
        }
    }
    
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
    
    public virtual void Update()
    {
        if(shy > 0)
        {
            sho = sho - shy;
            shy = shy - 8;
        }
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
                accy += deltay*8;
                finger = 1;
            }
            if((touch.phase == TouchPhase.Ended) || (touch.phase == TouchPhase.Canceled))
                finger = 2;
        }
        if(Input.GetKey(KeyCode.DownArrow))
            accy = (int)(accy + 8f);
        if(Input.GetKey(KeyCode.UpArrow))
            accy = (int)(accy + -8f);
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
        if(hory < 0)
            hory = 0;
        else
            if(hory > limit)
            hory = limit;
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
            int index;
            index = dir;
            switch(index)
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
            int index1;
            index1 = butid;
            switch(index1)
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
    
    public virtual void OnGUI()
    {
        MissionPage _ = this;
        GUI.skin.button.normal.background = null;
        GUI.skin.button.active.background = null;
        GUI.skin.button.hover.background = null;
        GUI.skin.label.font = fnt;
        int x;
        int y;
        int z;
        int num;
        int num1;
        int num2;
        int num3;
        int num4;
        x = Screen.width*bg1.width/768;
        y = x*bg1.height/bg1.width;
        z = hory + Screen.height - y;
        num3 = 0;
        num2 = 0;
        num = 0;
        num4 = 0;
        num1 = 0;
        if(z < Screen.height)
        {
            GUI.BeginGroup(new Rect(0f, z, x, y));
            GUI.DrawTexture(new Rect(0f, 0f, x, y), bg1);
            num1 = 0;
            for(; num1 < 8; num1++)
                if(num1 == currId)
                {
                    GUI.DrawTexture(new Rect(bxs[num1] - (bxy/2), bys[num1] - (bxy/2), xys[0] + bxy, xys[1] + bxy), unlocked);
                    if(GUI.Button(new Rect(bxs[num1], bys[num1], xys[0], xys[1]), " "))
                    {
                        misid = currId;
                        _.SetMisPage();
                    }
                }
                else
                    if(num1 < currId)
                    GUI.DrawTexture(new Rect(bxs[num1], bys[num1], xys[0], xys[1]), unlocked);
                else
                    GUI.DrawTexture(new Rect(bxs[num1], bys[num1], xys[0], xys[1]), locked);
            if(currId < 7)
            {
                num3 = Screen.width*sup.width/768;
                num2 = num3*sup.height/sup.width;
                GUI.DrawTexture(new Rect(bxs[7] - (num3/8), (bys[7] + ((num2/4)*3)) + suy, num3, num2 - (suy/2)), sup);
            }
            GUI.EndGroup();
        }
        num = Screen.width*bg2.width/768;
        num4 = x*bg2.height/bg2.width;
        if(z < (Screen.height*2))
        {
            GUI.BeginGroup(new Rect(0f, z - num4, num, num4));
            GUI.DrawTexture(new Rect(0f, 0f, num, num4), bg2);
            num1 = 8;
            for(; num1 < 14; num1++)
                if(num1 == currId)
                {
                    GUI.DrawTexture(new Rect(bxs[num1] - (bxy/2), bys[num1] - (bxy/2), xys[0] + bxy, xys[1] + bxy), unlocked);
                    if(GUI.Button(new Rect(bxs[num1], bys[num1], xys[0], xys[1]), " "))
                    {
                        misid = currId;
                        _.SetMisPage();
                    }
                }
                else
                    if(num1 < currId)
                    GUI.DrawTexture(new Rect(bxs[num1], bys[num1], xys[0], xys[1]), unlocked);
                else
                    GUI.DrawTexture(new Rect(bxs[num1], bys[num1], xys[0], xys[1]), locked);
            GUI.EndGroup();
        }
        if(z < (Screen.height*3))
            if(z > Screen.height)
        {
            GUI.BeginGroup(new Rect(0f, z - (num4*2), num, num4));
            GUI.DrawTexture(new Rect(0f, 0f, num, num4), bg2);
            num1 = 14;
            for(; num1 < 19; num1++)
                if(num1 == currId)
                {
                    GUI.DrawTexture(new Rect(bxs[num1] - (bxy/2), bys[num1] - (bxy/2), xys[0] + bxy, xys[1] + bxy), unlocked);
                    if(GUI.Button(new Rect(bxs[num1], bys[num1], xys[0], xys[1]), " "))
                    {
                        misid = currId;
                        _.SetMisPage();
                    }
                }
                else
                    if(num1 < currId)
                    GUI.DrawTexture(new Rect(bxs[num1], bys[num1], xys[0], xys[1]), unlocked);
                else
                    GUI.DrawTexture(new Rect(bxs[num1], bys[num1], xys[0], xys[1]), locked);
            if(currId < 15)
            {
                num3 = Screen.width*sup.width/768;
                num2 = num3*sup.height/sup.width;
                GUI.DrawTexture(new Rect(bxs[15] - (num3*2), (bys[15] + ((num2/4)*5)) + suy, num3, num2 - (suy/2)), sup);
            }
            GUI.EndGroup();
        }
        if(z < (Screen.height*4))
            if(z > (Screen.height*2))
        {
            GUI.BeginGroup(new Rect(0f, z - (num4*3), num, num4));
            GUI.DrawTexture(new Rect(0f, 0f, num, num4), bg2);
            num1 = 19;
            for(; num1 < 25; num1++)
                if(num1 == currId)
                {
                    GUI.DrawTexture(new Rect(bxs[num1] - (bxy/2), bys[num1] - (bxy/2), xys[0] + bxy, xys[1] + bxy), unlocked);
                    if(GUI.Button(new Rect(bxs[num1], bys[num1], xys[0], xys[1]), " "))
                    {
                        misid = currId;
                        _.SetMisPage();
                    }
                }
                else
                    if(num1 < currId)
                    GUI.DrawTexture(new Rect(bxs[num1], bys[num1], xys[0], xys[1]), unlocked);
                else
                    GUI.DrawTexture(new Rect(bxs[num1], bys[num1], xys[0], xys[1]), locked);
            if(currId < 24)
            {
                num3 = Screen.width*sup.width/768;
                num2 = num3*sup.height/sup.width;
                GUI.DrawTexture(new Rect(bxs[23] - (num3/8), ((bys[23] - num2) + suy), num3, num2 - (suy/2)), sup);
            }
            GUI.EndGroup();
        }
        if(z > (Screen.height*3))
        {
            GUI.BeginGroup(new Rect(0f, z - (num4*4), num, num4));
            GUI.DrawTexture(new Rect(0f, 0f, num, num4), bg2);
            num1 = 25;
            for(; num1 < 31; num1++)
                if(num1 == currId)
                {
                    GUI.DrawTexture(new Rect(bxs[num1] - (bxy/2), bys[num1] - (bxy/2), xys[0] + bxy, xys[1] + bxy), unlocked);
                    if(GUI.Button(new Rect(bxs[num1], bys[num1], xys[0], xys[1]), " "))
                    {
                        misid = currId;
                        _.SetMisPage();
                    }
                }
                else
                    if(num1 < currId)
                    GUI.DrawTexture(new Rect(bxs[num1], bys[num1], xys[0], xys[1]), unlocked);
                else
                    GUI.DrawTexture(new Rect(bxs[num1], bys[num1], xys[0], xys[1]), locked);
            if(currId < 30)
            {
                num3 = Screen.width*sup.width/768;
                num2 = num3*sup.height/sup.width;
                GUI.DrawTexture(new Rect(bxs[29] - (num3/8), ((bys[29] - num2) + suy), num3, num2 - (suy/2)), sup);
            }
            GUI.EndGroup();
        }
        if(z > ((Screen.height*4) - (Screen.height/4)))
        {
            GUI.BeginGroup(new Rect(0f, z - (num4*5), num, num4));
            GUI.DrawTexture(new Rect(0f, 0f, num, num4), bg2);
            num1 = 31;
            for(; num1 < 40; num1++)
                if(num1 == currId)
                {
                    GUI.DrawTexture(new Rect(bxs[num1] - (bxy/2), bys[num1] - (bxy/2), xys[0] + bxy, xys[1] + bxy), unlocked);
                    if(GUI.Button(new Rect(bxs[num1], bys[num1], xys[0], xys[1]), " "))
                    {
                        misid = currId;
                        _.SetMisPage();
                    }
                }
                else
                    if(num1 < currId)
                    GUI.DrawTexture(new Rect(bxs[num1], bys[num1], xys[0], xys[1]), unlocked);
                else
                    GUI.DrawTexture(new Rect(bxs[num1], bys[num1], xys[0], xys[1]), locked);
            if(currId < 40)
            {
                num3 = Screen.width*sup.width/768;
                num2 = num3*sup.height/sup.width;
                GUI.DrawTexture(new Rect(bxs[39] - (num3/8), ((bys[39] - num2) + suy), num3, num2 - (suy/2)), sup);
            }
            GUI.EndGroup();
        }
        num = 0;
        num2 = 0;
        if(drawstate == 0)
        {
            GUI.skin.label.fontSize = (int)fnt24;
            num = Screen.width*home.width/768;
            num2 = num*home.height/home.width;
            GUI.BeginGroup(new Rect(0f, sho, Screen.width, Screen.height));
            GUI.BeginGroup(new Rect((Screen.width/32) - (b1xy/2), (Screen.height - num2) - (Screen.width/32) - (b1xy/2), num + b1xy, num2 + b1xy));
            if(GUI.Button(new Rect(0f, 0f, num, num2), " "))
            {
                home = (Texture2D)Resources.Load("textures/opps/homef");
                btnso.Play();
                PlayerPrefs.SetInt("niadd", 1);
                Application.LoadLevel("MainScreen");
            }
            GUI.DrawTexture(new Rect(0f, 0f, num + b1xy, num2 + b1xy), home);
            if(b1xy == 0)
            {
                GUI.skin.label.normal.textColor = Color.white;
                GUI.Label(new Rect(2f, num2/2, num, num2/2), txts[0]);
            }
            GUI.EndGroup();
            GUI.EndGroup();
            GUI.BeginGroup(new Rect(0f, -sho, Screen.width, Screen.height));
            num = Screen.width*score.width/768;
            num2 = num*score.height/score.width;
            GUI.BeginGroup(new Rect((Screen.width - num) - (Screen.width/32), Screen.width/32, num, num2));
            GUI.DrawTexture(new Rect(0f, 0f, num, num2), score);
            GUI.skin.label.alignment = TextAnchor.LowerLeft;
            GUI.skin.label.normal.textColor = new Color32(6, 77, 111, 255);
            GUI.Label(new Rect(num/12, (num2/16) + 2, num, num2/2), txts[4]);
            GUI.skin.label.normal.textColor = Color.white;
            GUI.Label(new Rect((num/12) + 2, num2/16, num, num2/2), txts[4]);
            GUI.skin.label.alignment = TextAnchor.MiddleCenter;
            GUI.skin.label.normal.textColor = new Color32(255, 225, 0, 255);
            GUI.Label(new Rect(2f, (num2/2) - (num2/16), num, num2/2), string.Empty + rcrd);
            GUI.EndGroup();
            GUI.EndGroup();
        }
        if(drawstate == 1)
        {
            GUI.Box(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty);
            GUI.Box(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty);
            GUI.Box(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty);
            GUI.BeginGroup(new Rect(0f, -sho, Screen.width, Screen.height));
            var num5 = Screen.width*zemin.width/864;
            var num6 = num5*zemin.height/zemin.width;
            GUI.skin.label.fontSize = (int)fnt40;
            GUI.skin.label.alignment = TextAnchor.MiddleCenter;
            GUI.BeginGroup(new Rect((Screen.width/2) - (num5/2), (Screen.height/16) + (Screen.height/32), num5, num6));
            GUI.DrawTexture(new Rect(0f, 0f, num5, num6), zemin);
            var num7 = Screen.width*cap.width/864;
            var num8 = num7*cap.height/cap.width;
            GUI.DrawTexture(new Rect((num5/2) - (num7/2), num6/64, num7, num8), cap);
            GUI.skin.label.normal.textColor = new Color32(6, 77, 111, 255);
            GUI.Label(new Rect(0f, 2f, num5, num8), txts[1] + (misid + 1));
            GUI.skin.label.normal.textColor = Color.white;
            GUI.Label(new Rect(2f, 0f, num5, num8), txts[1] + (misid + 1));
            num7 = Screen.width*miss.width/864;
            num8 = num7*miss.height/miss.width;
            GUI.DrawTexture(new Rect((num5/2) - (num7/2), (num6/2) - (num6/8), num7, num8), miss);
            GUI.skin.label.normal.textColor = new Color32(6, 77, 111, 255);
            GUI.Label(new Rect(0f, (num8 - (num6/4)) + (num6/16) + 2, num5, num6/8), mext);
            GUI.skin.label.normal.textColor = Color.white;
            GUI.Label(new Rect(2f, (num8 - (num6/4)) + (num6/16), num5, num6/8), mext);
            GUI.EndGroup();
            GUI.EndGroup();
            GUI.BeginGroup(new Rect(0f, sho, Screen.width, Screen.height));
            num = Screen.width*play.width/864;
            num2 = num*play.height/play.width;
            GUI.BeginGroup(new Rect((Screen.width/2) - (num/2), ((Screen.height/16) - (Screen.height/128)) + num6, num5, num6));
            GUI.DrawTexture(new Rect(0f, 0f, num, num2), play);
            if(GUI.Button(new Rect(0f, 0f, num, num2), " "))
            {
                play = (Texture2D)Resources.Load("textures/end/playf");
                btnso.Play();
                Application.LoadLevel("GameScreen");
            }
            GUI.skin.label.fontSize = (int)fnt40;
            GUI.skin.label.alignment = TextAnchor.MiddleLeft;
            GUI.skin.label.normal.textColor = Color.white;
            GUI.Label(new Rect((num/3) + 2, 0f, (num/3)*2, num2), txts[3]);
            GUI.EndGroup();
            num = Screen.width*back.width/864;
            num2 = num*back.height/back.width;
            GUI.skin.label.fontSize = (int)fnt28;
            GUI.skin.label.alignment = TextAnchor.MiddleCenter;
            GUI.BeginGroup(new Rect((Screen.width/2) - (num5/2), ((Screen.height/16) - (Screen.height/128)) + num6, num, num2));
            GUI.DrawTexture(new Rect(0f, 0f, num, num2), back);
            GUI.skin.label.normal.textColor = Color.white;
            GUI.Label(new Rect(2f, num2/2, num, num2/2), txts[2]);
            if(GUI.Button(new Rect(0f, 0f, num, num2), " "))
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
    
    private void SetXYs()
    {
        int num;
        int num1;
        int num2;
        int num3;
        num = Screen.width*bg1.width/768;
        num1 = num*bg1.height/bg1.width;
        bxs[0] = (num - xys[0]) - (num/4);
        bys[0] = ((num1 - xys[1]) - (num1/8)) + (num1/20);
        bxs[1] = ((num - xys[0]) - (num/2)) - (num/8);
        bys[1] = (num1 - xys[1]) - (num1/8) - (num1/64);
        bxs[2] = (num/16) + (num/4);
        bys[2] = ((num1 - xys[1]) - (num1/4)) - (num1/24);
        bxs[3] = ((num/2) - xys[0]) + (num/8) + (num/16);
        bys[3] = ((num1/2) - xys[1]) + (num1/6);
        bxs[4] = ((num - xys[0]) - (num/4)) + (num/16);
        bys[4] = ((num1/2) - xys[1]) + (num1/32);
        bxs[5] = (num/2) - xys[0];
        bys[5] = ((num1/2) - xys[1]) - (num1/32);
        bxs[6] = ((num/2) - (num/4)) - (num/64);
        bys[6] = ((num1/2) - xys[1]) - (num1/4) + (num1/32);
        bxs[7] = ((num/2) - (num/4)) - (num/48);
        bys[7] = num1/128;
        num2 = Screen.width*bg2.width/768;
        num3 = num*bg2.height/bg2.width;
        bxs[8] = ((num/2) - (num/4)) - (num/48);
        bys[8] = (num3 - (num3/16)) - xys[1];
        bxs[9] = (num/2) + (num/16) - (num/16);
        bys[9] = (num3 - (num3/4)) - (num3/8);
        bxs[10] = (num - (num/8)) - (num/32);
        bys[10] = num3/2;
        bxs[11] = (num/2) - (num/32);
        bys[11] = ((num3/2) - (num3/8)) - (num3/40);
        bxs[12] = ((num/2) - (num/4)) - (num/64);
        bys[12] = ((num3/2) - (num3/4)) - (num3/40);
        bxs[13] = (num/4) - (num/64);
        bys[13] = num3/64;
        bxs[14] = ((num/2) - (num/4)) - (num/48);
        bys[14] = (num3 - (num3/16)) - xys[1];
        bxs[15] = (num/2) + (num/8);
        bys[15] = ((num3 - (num3/4)) - (num3/8)) - (num3/32);
        bxs[16] = (num - (num/4)) - (num/16);
        bys[16] = ((num3/2) - (num3/8)) + (num3/32);
        bxs[17] = ((num/2) - (num/4)) - (num/64);
        bys[17] = (num3/2) - (num3/4);
        bxs[18] = (num/4) - (num/64);
        bys[18] = num3/64;
        bxs[19] = ((num/2) - (num/4)) - (num/48);
        bys[19] = (num3 - (num3/16)) - xys[1];
        bxs[20] = ((num/2) + (num/16)) - (num/32);
        bys[20] = (num3 - (num3/4)) - (num3/8);
        bxs[21] = (num - (num/8)) - (num/16);
        bys[21] = (num3/2) + (num3/32);
        bxs[22] = (num/2) - (num/32);
        bys[22] = ((num3/2) - (num3/8)) - (num3/40);
        bxs[23] = ((num/2) - (num/4)) - (num/64);
        bys[23] = ((num3/2) - (num3/4)) - (num3/40);
        bxs[24] = (num/4) - (num/64);
        bys[24] = num3/64;
        bxs[25] = ((num/2) - (num/4)) - (num/48);
        bys[25] = (num3 - (num3/16)) - xys[1];
        bxs[26] = (num/2) + (num/8);
        bys[26] = ((num3 - (num3/4)) - (num3/8)) - (num3/32);
        bxs[27] = (num - (num/4)) - (num/32);
        bys[27] = ((num3/2) - (num3/8)) + (num3/32);
        bxs[28] = (num - (num/2)) - (num/16);
        bys[28] = ((num3/2) - (num3/8)) - (num3/32);
        bxs[29] = ((num/2) - (num/4)) - (num/48);
        bys[29] = num3/4;
        bxs[30] = ((num/2) - (num/4)) - (num/64);
        bys[30] = bys[29] - (num3/6);
        bxs[31] = bxs[25];
        bys[31] = bys[25] + (num3/32);
        bxs[32] = bxs[31];
        bys[32] = (bys[31] - (num3/6)) + (num3/32);
        bxs[33] = bxs[32] + (num/6);
        bys[33] = (bys[32] - (num3/12)) - (num3/32);
        bxs[34] = bxs[33] + (num/4);
        bys[34] = bys[33] - (num3/16);
        bxs[35] = (bxs[34] + (num/8)) + (num/14);
        bys[35] = bys[34] - (num3/12);
        bxs[36] = bxs[35] - (num/6);
        bys[36] = bys[35] - (num3/10);
        bxs[37] = bxs[36] - (num/4);
        bys[37] = bys[36] - (num3/16);
        bxs[38] = (bxs[37] - (num/6)) - (num/32);
        bys[38] = bys[37] - (num3/10);
        bxs[39] = bxs[38];
        bys[39] = bys[38] - (num3/8);
    }
    
    private void SetMisPage()
    {
        MissionPage _ = this;
        if(drawstate == 1)
            return;
        int lan;
        string textd;
        lan = PlayerPrefs.GetInt("lan");
        btnso.Play();
        int input;
        input = misid;
        switch(input)
        {
            case 0:
                int input1;
                input1 = lan;
                switch(input1)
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
                int input2;
                input2 = lan;
                switch(input2)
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
                int input3;
                input3 = lan;
                switch(input3)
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
                int input4;
                input4 = lan;
                switch(input4)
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
                int input5;
                input5 = lan;
                switch(input5)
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
                int input6;
                input6 = lan;
                switch(input6)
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
                int input7;
                input7 = lan;
                switch(input7)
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
                int input8;
                input8 = lan;
                switch(input8)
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
                int input9;
                input9 = lan;
                switch(input9)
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
                int input10;
                input10 = lan;
                switch(input10)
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
                int input11;
                input11 = lan;
                switch(input11)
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
                int input12;
                input12 = lan;
                switch(input12)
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
                int input13;
                input13 = lan;
                switch(input13)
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
                int input14;
                input14 = lan;
                switch(input14)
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
                int input15;
                input15 = lan;
                switch(input15)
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
                int input16;
                input16 = lan;
                switch(input16)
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
                int input17;
                input17 = lan;
                switch(input17)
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
                int input18;
                input18 = lan;
                switch(input18)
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
                int input19;
                input19 = lan;
                switch(input19)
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
                int input20;
                input20 = lan;
                switch(input20)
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
                int input21;
                input21 = lan;
                switch(input21)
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
                int input22;
                input22 = lan;
                switch(input22)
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
                int input23;
                input23 = lan;
                switch(input23)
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
                int input24;
                input24 = lan;
                switch(input24)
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
                int input25;
                input25 = lan;
                switch(input25)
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
                int input26;
                input26 = lan;
                switch(input26)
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
                int input27;
                input27 = lan;
                switch(input27)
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
                int input28;
                input28 = lan;
                switch(input28)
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
                int input29;
                input29 = lan;
                switch(input29)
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
                int input30;
                input30 = lan;
                switch(input30)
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
                int input31;
                input31 = lan;
                switch(input31)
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
                int input32;
                input32 = lan;
                switch(input32)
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
                int input33;
                input33 = lan;
                switch(input33)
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
                int input34;
                input34 = lan;
                switch(input34)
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
                int input35;
                input35 = lan;
                switch(input35)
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
                int input36;
                input36 = lan;
                switch(input36)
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
                int input37;
                input37 = lan;
                switch(input37)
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
                int input38;
                input38 = lan;
                switch(input38)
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
                int input39;
                input39 = lan;
                switch(input39)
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
                int input40;
                input40 = lan;
                switch(input40)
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
            default:
                textd = mext;
                break;
        }
        mext = textd;
        drawstate = 1;
        PlayerPrefs.SetInt("missid", misid + 1);
        _.SetAnim();
        siso.Play();
        showtime = 24;
    }
    
    private void SetFonts()
    {
        MissionPage _ = this;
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
        _.SetLanguage();
    }
    
    private void SetLanguage()
    {
        MissionPage _ = this;
        txts = new string[5];
        int lan;
        lan = PlayerPrefs.GetInt("lan");
        int input;
        input = lan;
        switch(input)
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
        int input1;
        input1 = lan;
        switch(input1)
        {
            case 1:
                fnt = (Font)Resources.Load("fonts/calibri");
                break;
            default:
                fnt = (Font)Resources.Load("fonts/fnt");
                break;
        }
        _.SetAnim();
    }
    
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
