/*
 * Shows a flashing touch prompt after Activite is received and records the tutorial as seen in the
 * "tuto" preference. Update counts frames: state 1 becomes 2 after 30 frames, and state 2 ends
 * after 240.
 */
using System;
using UnityEngine;

[Serializable]
public class Touchhh : MonoBehaviour
{
	private Texture2D band;

	private Texture2D hand;

	private int time;

	private int state;

	public virtual void Activite(string type)
	{
		TutDir();
	}

	public virtual void Update()
	{
		if (state == 2 && Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
		{
			// A touch during state 2 saves the preference but leaves the prompt running.
			PlayerPrefs.SetInt("tuto", 1);
		}
		time++;
		if (state == 1 && time > 30)
		{
			state = 2;
			return;
		}
		if (state == 2 && time > 240)
		{
			state = -1;
			PlayerPrefs.SetInt("tuto", 1);
		}
	}

	public virtual void TutDir()
	{
		band = (Texture2D)Resources.Load("textures/tuto/touch");
		hand = (Texture2D)Resources.Load("textures/tuto/move");
		state = 1;
		time = 0;
	}

	public virtual void OnGUI()
	{
		// Drawing starts after frame 60 and swaps textures every 4 frames, both drawn at the hand
		// texture's scaled size.
		if (state > 1 && time > 60)
		{
			int w = Screen.width * hand.width / 800;
			int h = w * hand.height / hand.width;
			if (time % 8 < 4)
			{
				GUI.DrawTexture(new Rect(Screen.width / 2, Screen.height / 3, w, h), hand);
			}
			else
			{
				GUI.DrawTexture(new Rect(Screen.width / 2, Screen.height / 3, w, h), band);
			}
		}
	}

	public virtual void ByDest()
	{
		UnityEngine.Object.Destroy(GetComponent("Touchhh"));
	}

	public virtual void Main()
	{
	}
}
