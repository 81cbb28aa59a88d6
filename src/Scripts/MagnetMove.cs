/*
 * Bobs the object up and down along its local y axis without end, moving 0.3 per frame.
 */
using UnityEngine;

/// <summary>
/// Magnet move.
/// </summary>
[System.Serializable]
public class MagnetMove : MonoBehaviour {
	private int _direction;	private int count ;
	public MagnetMove () {
		this._direction=1;
	}
	public virtual void Update () {
		if(this._direction==1) {
			count=count+1;
			// Count runs from 1 to 15 on the way up, so the object climbs 4.5 units, then descends
			// the same 15 steps.
			if(count < 16) {	
				Vector3 pos=transform.localPosition;
				pos.y=pos.y +(0.3f);
				transform.localPosition=pos;	
			} else {
				_direction=-1;
			}
		} else if(this._direction==-1){
			count=count-1;
			if(count > 0) {	
				Vector3 pos=transform.localPosition;
				pos.y=pos.y -(0.3f);
				transform.localPosition=pos;	
			} else {
				_direction=1;
			}
		}	
	}
}
