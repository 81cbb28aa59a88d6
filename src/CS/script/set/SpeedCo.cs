/*
 * Pushes the object along local x by spd units each frame, not scaled by frame time, unless Stay
 * has made state negative; GoGo resumes it. MissFinished saves the speed and drops it to 4,
 * sending NoTouch, and HighSpeed restores the saved speed and sends AbleTouch.
 */
using UnityEngine;

[System.Serializable]
public class SpeedCo : MonoBehaviour {
	 internal int state;
	 internal int spd;
	 internal int ospd;

	public virtual void  Start () {
		spd = 8;
		// Each Start increments the stored counter "coffp" by one.
		int temp = PlayerPrefs.GetInt("coffp");
		temp++;
		PlayerPrefs.SetInt("coffp",temp);
	}
	public virtual  void  MissFinished () {
		ospd = spd;
		spd = 4;
		SendMessage("NoTouch");
	}
	public virtual  void  HighSpeed () {
		spd = ospd;
		SendMessage("AbleTouch");
	}
	public virtual  void  Stay () {
		state = -1;
	}
	public virtual  void  GoGo () {
		state = 1;
	}
	public virtual void  Update () {
		float newX;
		Vector3 pos;
		if (state >= 0) {
			newX = transform.localPosition.x+spd;
			pos = transform.localPosition;
			pos.x = newX;
			transform.localPosition = pos;
		}
	}
	public virtual  void  CoSpeed ( int speed  ) {
		spd = speed;
	}
	public virtual  void  PassiveDriver () {
		transform.Find("driver").SendMessage("SetStrip",9);
		transform.Find("driver").active = false;
	}
	public virtual  void  ActiveDriver () {
		transform.Find("driver").active = true;
	}
	public virtual  void  CloseDriver () {
		transform.Find("driver").active = false;
	}
}
