/*
 * Turns single-finger swipes into left, right, up and down commands for a spawned driver model.
 * Start picks the driver from the stored scoud value. Update classifies each touch into a swipe
 * direction and sends SetStrip to the driver along with a matching sound. The four public methods
 * set gameid to block or allow input.
 */
using System;
using UnityEngine;

[Serializable]
public class MoveContoller : MonoBehaviour
{
    private GameObject chr;
    public AudioSource swso;
    public AudioSource juso;
    public AudioSource beso;
    private int roadstate;
    private int swipId;
    private int touchId;
    private int timeid;
    private int gameid;

    public virtual void Start()
    {
        int scoud = PlayerPrefs.GetInt("scoud");
        // Stored values outside 0 to 3 fall back to driver 0.
        if (scoud < 0 || scoud > 3) scoud = 0;
        SetDriver(scoud);
    }

    private void SetDriver(int cid)
    {
        chr = (GameObject)Instantiate(Resources.Load("chars/cr" + cid));
        chr.transform.parent = transform;
        // The model is parented to this object at a fixed local offset and turned 90 degrees about
        // the y axis.
        chr.transform.localPosition = new Vector3(-48, -110, 0);
        chr.transform.name = "driver";
        chr.transform.localRotation = Quaternion.identity;
        Quaternion rot = chr.transform.localRotation;
        rot.eulerAngles = new Vector3(0, 90, 0);
        chr.transform.localRotation = rot;
    }

    public virtual void Update()
    {
        // gameid 9, set by SetStay or NoTouch, switches input off.
        if (gameid == 9) return;
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began) touchId = 1;
            if (touchId == 1)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Moved)
                {
                    // Deltas are scaled by 16; a swipe counts only if one axis exceeds twice the
                    // other and goes beyond 16 scaled units. Example: delta (3, 0.5) gives mx 48
                    // and my 8, so swipId is 1.
                    int mx = (int)(Input.GetTouch(0).deltaPosition.x * 16);
                    int my = (int)(Input.GetTouch(0).deltaPosition.y * 16);
                    if (Mathf.Abs(mx) > Mathf.Abs(my) * 2)
                    {
                        if (mx > 16) swipId = 1;
                        else if (mx < -16) swipId = -1;
                    }
                    else
                    if (Mathf.Abs(my) > Mathf.Abs(mx) * 2)
                        if (my > 16) swipId = 2;
                        else if (my < -16) swipId = -2;
                }
            }
            if (Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled) touchId = 0;
        }
        // Clearing touchId makes each touch give at most one swipe until a new touch begins.
        switch (swipId)
        {
            case -1: {
                    chr.SendMessage("SetStrip", -1);
                    touchId = 0;
                    swso.Play();
                    break;
                }
            case 1: {
                    chr.SendMessage("SetStrip", 1);
                    touchId = 0;
                    swso.Play();
                    break;
                }
            case 2: {
                    chr.SendMessage("SetStrip", 2);
                    touchId = 0;
                    juso.Play();
                    break;
                }
            case -2: {
                    chr.SendMessage("SetStrip", -2);
                    touchId = 0;
                    beso.Play();
                    break;
                }
        }
        // swipId is cleared every frame, so each command is sent once.
        swipId = 0;
    }

    public virtual void SetStay()
    {
        gameid = 9;
        SendMessage("Stay");
    }

    public virtual void SetGoGo()
    {
        gameid = 0;
        SendMessage("GoGo");
    }

    public virtual void NoTouch()
    {
        gameid = 9;
    }

    public virtual void AbleTouch()
    {
        gameid = 0;
    }
}
