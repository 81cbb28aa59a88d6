/*
 * Displays a swipe tutorial: a direction band in the screen centre with a hand sliding across it.
 * Activite maps the received name ("rig", "lef", "up", "dow") to a direction. TutDir loads that
 * direction's textures and the hand's starting offset. OnGUI then animates the hand until a swipe
 * or Escape sets state to 0.
 */
using System;
using UnityEngine;

[Serializable]
public class Tutorial : MonoBehaviour
{
	private Texture2D band;

	private Texture2D hand;

	private int hox;

	private int hhx;

	private int hvy;

	private int arow;

	private int acnt;

	private int state;

	public virtual void Activite(string type)
	{
		if (type.Equals("rig"))
		{
			arow = 1;
			acnt = 1;
		}
		else if (type.Equals("lef"))
		{
			arow = -1;
			acnt = 2;
		}
		else if (type.Equals("up"))
		{
			arow = 2;
			acnt = 3;
		}
		else if (type.Equals("dow"))
		{
			arow = -2;
			acnt = 4;
		}
		TutDir();
	}

	public virtual void Update()
	{
		if (Input.touchCount > 0)
		{
			if (Input.GetTouch(0).phase == TouchPhase.Moved)
			{
				// Deltas are scaled by 16, so a move counts once the dominant axis exceeds half a
				// pixel. Any direction hides the overlay.
				int mx = (int)(Input.GetTouch(0).deltaPosition.x * 16);
				int my = (int)(Input.GetTouch(0).deltaPosition.y * 16);
				if (Mathf.Abs(mx) > Mathf.Abs(my))
				{
					if (mx > 8)
					{
						state = 0;
					}
					else if (mx < -8)
					{
						state = 0;
					}
				}
				else if (Mathf.Abs(my) > Mathf.Abs(mx))
				{
					if (my > 8)
					{
						state = 0;
					}
					else if (my < -8)
					{
						state = 0;
					}
				}
			}
		}
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			state = 0;
		}
	}

	public virtual void TutDir()
	{
		if (acnt == 1)
		{
			arow = 1;
		}
		else if (acnt == 2)
		{
			arow = -1;
		}
		else if (acnt == 3)
		{
			arow = 2;
		}
		else if (acnt == 4)
		{
			arow = -2;
		}
		else if (acnt == 5)
		{
			state = 0;
		}
		switch (arow)
		{
		case 1:
			band = (Texture2D)Resources.Load("textures/tuto/right");
			hand = (Texture2D)Resources.Load("textures/tuto/move");
			// The starting offset scales by screen width over 1080, while OnGUI sizes textures
			// over 800.
			hhx = -(Screen.width * band.width / 1080) / 2;
			hvy = 0;
			state = 1;
			break;
		case -1:
			band = (Texture2D)Resources.Load("textures/tuto/left");
			hand = (Texture2D)Resources.Load("textures/tuto/move");
			hhx = Screen.width * band.width / 1080 / 2;
			hvy = 0;
			state = 1;
			break;
		case 2:
			band = (Texture2D)Resources.Load("textures/tuto/up");
			hand = (Texture2D)Resources.Load("textures/tuto/move");
			hhx = -(Screen.width * hand.width / 1080) / 4;
			hvy = Screen.height / 8;
			state = 1;
			break;
		case -2:
			band = (Texture2D)Resources.Load("textures/tuto/down");
			hand = (Texture2D)Resources.Load("textures/tuto/move");
			hhx = -(Screen.width * hand.width / 1080) / 4;
			hvy = -Screen.height / 6;
			state = 1;
			break;
		}
	}

	public virtual void OnGUI()
	{
		if (state == 0)
		{
			return;
		}
		// For example, a 400-pixel band on a 1280-pixel screen is 640 wide, with the height
		// keeping its aspect ratio.
		int bw = Screen.width * band.width / 800;
		int bh = bw * band.height / band.width;
		GUI.DrawTexture(new Rect(Screen.width / 2 - bw / 2, Screen.height / 2 - bh / 2, bw, bh), band);
		int hw = Screen.width * hand.width / 800;
		int hh = hw * hand.height / hand.width;
		switch (arow)
		{
		case 1:
			// The hand steps Screen.width / 128 per OnGUI call. With bw 640 it wraps from past 320
			// back to -426.
			hhx += Screen.width / 128;
			if (hhx > bw / 2)
			{
				hhx = -(bw / 3) * 2;
			}
			break;
		case -1:
			hhx -= Screen.width / 128;
			if (hhx < -(bw / 3) * 2)
			{
				hhx = bw / 2;
			}
			break;
		case 2:
			// Vertical steps also derive from screen width, divided by 80.
			hvy -= Screen.width / 80;
			if (hvy < -(Screen.height / 4))
			{
				hvy = Screen.height / 8;
			}
			break;
		case -2:
			hvy += Screen.width / 80;
			if (hvy > Screen.height / 6)
			{
				hvy = -Screen.height / 6;
			}
			break;
		}
		GUI.DrawTexture(new Rect(Screen.width / 2 + hhx, Screen.height / 2 + hvy, hw, hh), hand);
	}

	/// <summary>
	/// Removes only this component, found by its type name, and leaves the GameObject.
	/// </summary>
	public virtual void ByDest()
	{
		UnityEngine.Object.Destroy(GetComponent("Tutorial"));
	}

	public virtual void Main()
	{
	}
}
