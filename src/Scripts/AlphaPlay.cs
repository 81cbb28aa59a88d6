/*
 * Pulses the renderer's alpha between 0.3 and 0.8 each frame until AlphaFinished makes it opaque
 * and removes the component. Objects tagged goldmine get SetLoop false at Start and SetLoop true
 * when finished.
 */
using UnityEngine;

/// <summary>
/// Alpha play.
/// </summary>
[System.Serializable]
public class AlphaPlay : MonoBehaviour {
	private int _waittime ;
	private int _direction ;
	private int _alfaLevel ;
	public virtual void Start () {
		_direction=-1;	
		if(tag.Equals("goldmine")) SendMessage("SetLoop",false);
		_direction=1;
	}
	public virtual void Update () {
		if(_direction==1) {	
			// Alpha moves in steps of 0.05 per frame; once it reaches 0.8, that frame only flips
			// the direction.
			if(renderer.material.color.a >=0.8f) {
				_direction=-1;
			} else {
				Color c=renderer.material.color;
				c.a=c.a+(0.05f);
				renderer.material.color=c;
			}
		} else if(_direction==-1){
			if(renderer.material.color.a <=0.3f) {
				_direction=1;
			} else {
				Color c=renderer.material.color;
				c.a=c.a-(0.05f);
				renderer.material.color=c;
			}
		}	
	}
	public virtual void _OpacityUp (int _state) {
		 _direction =_state;
		if(_direction==1) {
			if(renderer.enabled==false) {
				renderer.enabled=true;				Color c=renderer.material.color;	c.a=0;	renderer.material.color=c;				
			}	
		}
	}
	public virtual void AlphaFinished () {
		// Direction 0 matches neither branch in Update, so the pulsing stops.
		this._direction=0;	
		Color c=renderer.material.color;
		c.a=1f;
		renderer.material.color=c;
		if(tag.Equals("goldmine")) SendMessage("SetLoop",true);
		Destroy(gameObject.GetComponent("AlphaPlay") );
	}
}
