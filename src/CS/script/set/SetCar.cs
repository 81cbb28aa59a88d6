/*
 * Keeps the Animator off for roughly three seconds after load and then enables it once. SetCarDir
 * turns the object to one of two yaws.
 */
using UnityEngine;

[System.Serializable]
public class SetCar : MonoBehaviour {
	 internal int state;
	 internal int time;

	public virtual void  Awake () {
		((Animator)(GetComponent(typeof(Animator)))).enabled = false;
		// The deadline is in whole seconds: for a load at 0.4 s it is 3, and Update enables the
		// Animator from 3.5 s on.
		time = (int)(Mathf.Round(Time.timeSinceLevelLoad)+3);
	}
	public virtual void  Update () {
		if (state == 0) {
			if (time < Mathf.Round(Time.timeSinceLevelLoad)) {
				((Animator)(GetComponent(typeof(Animator)))).enabled = true;
				state = 1;
			}
		}
	}
	public virtual void  SetCarDir ( int dir  ) {
		// Rotation is reset first, so any dir other than 0 or 1 leaves the identity.
		transform.localRotation = Quaternion.identity;
		if (dir == 0) {
			Vector3 angles;
			Quaternion rotation;
			angles = new Vector3(0,90,0);
			rotation = transform.localRotation;
			rotation.eulerAngles = angles;
			transform.localRotation = rotation;
		} else if (dir == 1) {
    			Vector3 angles;
			Quaternion rotation;
			angles = new Vector3(0,270,0);
			rotation = transform.localRotation;
			rotation.eulerAngles = angles;
			transform.localRotation = rotation;
		}
	}
}
