/*
 * A carousel for choosing among characters 0 to 6. Update turns a swipe in the middle third of the
 * screen, or an arrow key, into a step to the next or previous character. It then slides this
 * object along x and z over 22 frames, using marray as an easing table. Each child "Ces<n>" is one
 * character: the new one is shown when a slide starts and the old one hidden when it ends. The
 * chosen index is copied to GuiController.cid, and SelectedDown jumps straight to an index without
 * sliding.
 */
using UnityEngine;

[System.Serializable]
public class CharSelect : MonoBehaviour {
	 internal float[] marray;
	 internal int mid;
	 internal int swipId;
	 internal int touchId;
	 internal int direction;
	 internal int characterId;
	 internal int curdir;

	public CharSelect() {
		marray = new float[22];
	}
	public virtual void  Start () {
		marray[0] = 0.1f;
		marray[1] = 0.2f;
		marray[2] = 0.3f;
		marray[3] = 0.5f;
		marray[4] = 0.7f;
		marray[5] = 0.9f;
		marray[6] = 1.1f;
		marray[7] = 1.3f;
		marray[8] = 1.5f;
		marray[9] = 1.7f;
		marray[10] = 1.7f;
		marray[11] = 1.7f;
		marray[12] = 1.7f;
		marray[13] = 1.5f;
		marray[14] = 1.3f;
		marray[15] = 1.1f;
		marray[16] = 0.9f;
		marray[17] = 0.7f;
		marray[18] = 0.5f;
		marray[19] = 0.3f;
		marray[20] = 0.2f;
		marray[21] = 0.1f;
	}
	public virtual void  Awake () {
		PlayerPrefs.SetInt("motoid",0);
	}
	public virtual void  Update () {
		Touch[] touches = Input.touches;
		// touchId is armed on Began and cleared once a swipe is recognised, so one drag yields at
		// most one swipe.
		for (int touchIndex = 0; touchIndex < touches.Length; ++touchIndex) {
		Touch touch = touches[touchIndex];
			if (touch.phase == TouchPhase.Began) {
				touchId = 1;
			} 
			if (touchId == 1 && touch.phase == TouchPhase.Moved) {
				int swipHorizontal = (int)touch.deltaPosition.x;
				int swipVertical = (int)touch.deltaPosition.y;
				// A horizontal swipe counts only when the touch lies strictly inside the middle
				// third of the screen height. A vertical delta of larger magnitude overrides it.
				int height = Screen.height/3;
			    if (swipHorizontal >= 4) {
					if (touch.position.y > height) {
						if (!(touch.position.y >= height*2)) {
							swipId = 1;
						}
					}
				} else 
					if (swipHorizontal <= -4) {
					if (touch.position.y > height) {
						if (!(touch.position.y >= height*2)) {
							swipId = -1;
						}
					}
				}
				if (swipVertical >= 4 && Mathf.Abs(swipVertical) > Mathf.Abs(swipHorizontal)) {
					swipId = 2;
				} else 
					if (swipVertical <= -4 && Mathf.Abs(swipVertical) > Mathf.Abs(swipHorizontal)) {
					swipId = -2;
				}
				if (swipId != 0) {
					touchId = 0;
				}
			}
		}
		// The left arrow maps to swipId 1, which steps to a lower index, and the right arrow maps
		// to -1, which steps to a higher one.
		if (Input.GetKeyDown(KeyCode.LeftArrow)) {
			swipId = 1;
		} else 
			if (Input.GetKeyDown(KeyCode.RightArrow)) {
			swipId = -1;
		}
		if (swipId == -1) {
			if (characterId < 6 && mid <= 0) {
				characterId++;
				direction = 1;
				mid = 21;
				GuiController.cid = characterId;
				transform.Find("Ces" + characterId).gameObject.active = true;
			} else 
				if (characterId < 6 && mid > 0) {
				// A swipe made during a slide is kept in curdir and applied on the first frame
				// after mid drops to 0 or below.
				curdir = 1;
			}
		} else if (swipId == 1) {
			if (characterId > 0 && mid <= 0) {
				characterId--;
				direction = -1;
				mid = 21;
				GuiController.cid = characterId;
				transform.Find("Ces" + characterId).gameObject.active = true;
			} else 
				if (characterId > 0 && mid > 0) {
				curdir = -1;
			}
		}
		swipId = 0;
		if (curdir != 0) {
			if (curdir == 1 && characterId < 6 && mid <= 0) {
				characterId++;
				direction = 1;
				mid = 21;
				GuiController.cid = characterId;
				transform.Find("Ces" + characterId).gameObject.active = true;
				curdir = 0;
			} else if (curdir == -1 && characterId > 0 && mid <= 0) {
				characterId--;
				direction = -1;
				mid = 21;
				GuiController.cid = characterId;
				transform.Find("Ces" + characterId).gameObject.active = true;
				curdir = 0;
			}
		}
		float newValue;
		Vector3 pos;
		// The 22 marray entries sum to 20, so a slide from mid 21 down to the step at 0 moves x
		// and z by 20 each. This matches SelectedDown's id*20 positions; for example, index 2 to 3
		// moves from 40 to 60.
		if (direction == 1 && mid >= 0) {
			newValue = transform.position.x+marray[mid];
			pos = transform.position;
			pos.x = newValue;
			transform.position = pos;
			newValue = transform.position.z+marray[mid];
			pos = transform.position;
			pos.z = newValue;
			transform.position = pos;
			mid--;
			// mid reaches 0 one frame before marray[0] is applied, so the previous character is
			// hidden and the hand animation started at that point.
			if (mid == 0) {
				SetCharAnims();
				transform.Find("Ces" + (characterId - 1)).gameObject.active = false;
			}
		} else 
			if (direction == -1 && mid >= 0) {
			newValue = transform.position.x-marray[mid];
			pos = transform.position;
			pos.x = newValue;
			transform.position = pos;
			newValue = transform.position.z-marray[mid];
			pos = transform.position;
			pos.z = newValue;
			transform.position = pos;
			mid--;
			if (mid == 0) {
				SetCharAnims();
				transform.Find("Ces" + (characterId + 1)).gameObject.active = false;
			}
		}
	}
	/// <summary>
	/// Only indices 0 to 2 receive SetHandAnim.
	/// </summary>
	public virtual void  SetCharAnims () {
		if (characterId < 3) {
			transform.Find("Ces" + characterId).SendMessage("SetHandAnim");
		}
	}
	/// <summary>
	/// Places the object at id*20 on x and z directly, and swaps which Ces child is active.
	/// </summary>
	public virtual void  SelectedDown ( int id  ) {
		int newCoord;
		Vector3 pos;
		newCoord = id*20;
		pos = transform.position;
		pos.x = newCoord;
		transform.position = pos;
		newCoord = id*20;
		pos = transform.position;
		pos.z = newCoord;
		transform.position = pos;
		transform.Find("Ces" + characterId).gameObject.active = false;
		characterId = id;
		transform.Find("Ces" + characterId).gameObject.active = true;
		if (characterId < 3) {
			transform.Find("Ces" + id).SendMessage("SetHandAnim");
		}
	}
}
