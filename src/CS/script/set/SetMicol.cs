/*
 * Switches between two fixed local offsets. When its trigger meets an object named "upper" or
 * "under", it messages the parent with FoundUp or FoundUn.
 */
using UnityEngine;

[System.Serializable]
public class SetMicol : MonoBehaviour {
	public virtual  void  Upper () {
		transform.localPosition = new Vector3(0,-20,-20);
	}
	public virtual  void  Under () {
		transform.localPosition = new Vector3(0,20,-20);
	}
	public virtual  void  OnTriggerEnter ( Collider other  ) {
		if (other.transform.name.Equals("upper")) {
			transform.parent.SendMessage("FoundUp");
		} else 
			if (other.transform.name.Equals("under")) {
			transform.parent.SendMessage("FoundUn");
		}
	}
}
