/*
 * Caches this object's Animator on Awake and starts the "anim1" state; SetHandAnim replays that
 * same state.
 */
using UnityEngine;

[System.Serializable]
public class Character : MonoBehaviour {
	 internal Animator anim;
	 internal int waittime;

	public virtual void  Awake () {
		anim = ((Animator)(GetComponent(typeof(Animator))));
		anim.Play("anim1");
	}
	public virtual void  SetHandAnim () {
		anim.Play("anim1");
	}
}
