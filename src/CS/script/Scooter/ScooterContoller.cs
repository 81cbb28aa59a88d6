/*
 * Moves a rider between three lanes and through two kinds of jump. SetStrip steps the lane index
 * strip among -1, 0 and 1, plays an Animator clip, and messages the child "chr" and the main
 * camera. While ishigh is 1 (set by SetStrip(3), cleared by SetStrip(4)), every other command
 * except 9 is ignored. Update changes local y each frame, but only once other code sets jumped and
 * ratecount.
 */
using UnityEngine;

[System.Serializable]
public class ScooterContoller : MonoBehaviour {
	 internal Transform chr;
	 internal float[] marray;
	 internal int mid;
	 internal int direction;
	 internal int jumpdir;
	 internal int hightime;
	 internal int jumped;
	 internal int animcounter;
	 internal int ratecount;
	 private Animator anim;
	 internal int strip;
	 private int ishigh;

	/// <summary>
	/// jumped starts at -1, which matches neither jump branch in Update, so no jump runs until it
	/// is set to 1 or 2.
	/// </summary>
	public ScooterContoller() {
		marray = new float[8];
		hightime = -1;
		jumped = -1;
	}
	public virtual void  Start () {
		marray[0] = 0.4f;
		marray[1] = 0.6f;
		marray[2] = 1.0f;
		marray[3] = 1.0f;
		marray[4] = 1.0f;
		marray[5] = 2f;
		marray[6] = 3f;
		marray[7] = 4f;
		chr = transform.Find("chr");
	}
	public virtual void  Awake () {
		anim = ((Animator)(GetComponent(typeof(Animator))));
		strip = 0;
	}
	public virtual void  Update () {
		float newY;
		Vector3 pos;
		if (jumped == 1) {
			// The rise step equals the remaining count, so a count of 3 lifts the rider 3+2+1 = 6
			// units over three frames.
			if (jumpdir == 2 && ratecount > 0) {
				newY = transform.localPosition.y+1*ratecount;
				pos = transform.localPosition;
				pos.y = newY;
				transform.localPosition = pos;
				ratecount--;
				// At zero the rise ends, with jumped cleared and jumpdir set to -2. When the count
				// reaches 32 on the way up, chr is switched to animation 9 instead.
				if (ratecount == 0) {
					jumped = 0;
					jumpdir = -2;
				} else 
					if (ratecount == 32)
					transform.FindChild("chr").SendMessage("SetChAnim",9);
			} else 
				if (jumpdir == -2 && ratecount > 0) {
				newY = transform.localPosition.y-1*ratecount;
				pos = transform.localPosition;
				pos.y = newY;
				transform.localPosition = pos;
				ratecount--;
				if (ratecount == 0) {
					jumped = 0;
					jumpdir = 0;
				}
			}
		} else 
			if (jumped == 2) {
			// The rider rises a fixed 0.25 per frame. When the rise count runs out, descent is
			// armed for 20 frames, which is 5 units down.
			if (jumpdir == 2 && ratecount > 0) {
				newY = transform.localPosition.y+0.25f;
				pos = transform.localPosition;
				pos.y = newY;
				transform.localPosition = pos;
				ratecount--;
				if (ratecount == 0) {
					jumpdir = -2;
					ratecount = 20;
				}
			} else 
				if (jumpdir == -2 && ratecount > 0) {
				newY = transform.localPosition.y-0.25f;
				pos = transform.localPosition;
				pos.y = newY;
				transform.localPosition = pos;
				ratecount--;
				if (ratecount == 0) {
					jumped = 0;
					jumpdir = 0;
					// y is forced to exactly 0 at the end. This also grounds the rider if the rise
					// did not last 20 frames.
					if (transform.localPosition.y != 0) {
						newY = 0;
						pos = transform.localPosition;
						pos.y = newY;
						transform.localPosition = pos;
					}
				}
			}
		}
	}
	public virtual void  SetStrip ( int dir  ) {
		if (dir == -1) {
			if (ishigh == 1) {
				return;
			}
			// From the middle lane the rider goes to -1, and from the right lane back to 0.
			// Already on -1, nothing happens. The dir == 1 branch mirrors this, and each move has
			// its own clip and camera state.
			if (strip == 0) {
				anim.Play("left");
				strip = -1;
				chr.SendMessage("SetChAnim",-1);
				Camera.mainCamera.SendMessage("SetCmState",1);
			} else 
				if (strip == 1) {
				anim.Play("mleft");
				strip = 0;
				chr.SendMessage("SetChAnim",-1);
				Camera.mainCamera.SendMessage("SetCmState",4);
			}
		} else if (dir == 1) {
    			if (ishigh == 1) {
				return;
			}
			if (strip == 0) {
				anim.Play("right");
				strip = 1;
				chr.SendMessage("SetChAnim",1);
				Camera.mainCamera.SendMessage("SetCmState",3);
			} else 
				if (strip == -1) {
				anim.Play("mright");
				strip = 0;
				chr.SendMessage("SetChAnim",1);
				Camera.mainCamera.SendMessage("SetCmState",2);
			}
		} else if (dir == 2) {
			if (ishigh == 1) {
				return;
			}
			chr.SendMessage("SetChAnim",2);
		} else if (dir == -2) {
			if (ishigh == 1) {
				return;
			}
			chr.SendMessage("SetChAnim",-2);
		} else if (dir == 7) {
			if (ishigh == 1) {
				return;
			}
			anim.Play("missuc");
			Camera.mainCamera.SendMessage("SetCmState",7);
		} else if (dir == 3) {
			if (ishigh == 1) {
				return;
			}
			ishigh = 1;
			anim.Play("high");
			Camera.mainCamera.SendMessage("SetCmState",5);
		} else if (dir == 4) {
			anim.Play("highdown");
			Camera.mainCamera.SendMessage("SetCmState",6);
			ishigh = 0;
		} else if (dir == 9) {
			anim.Play("null");
			strip = 0;
		}
	}
	/// <summary>
	/// Zeroes local z and keeps x and y.
	/// </summary>
	public virtual void  SetSco () {
		int newZ;
		Vector3 pos;
		newZ = 0;
		pos = transform.localPosition;
		pos.z = newZ;
		transform.localPosition = pos;
	}
}
