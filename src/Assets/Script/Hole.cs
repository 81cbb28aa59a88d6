/*
 * Destroys objects entering the trigger; tagged ones first message their root to spawn a new track
 * or block.
 */
using System;
using UnityEngine;

[Serializable]
public class Hole : MonoBehaviour

{

 	public void OnTriggerEnter(Collider other){

		if (other.tag.Equals("tra")){
			other.transform.root.SendMessage("NewTrack");
			// Destroys the collider's parent, not just the collider's own object.
			Destroy(other.transform.parent.gameObject);

		}else if(other.tag.Equals("brocoli")){
			other.transform.root.SendMessage("NewBlock");
			Destroy(other.transform.parent.gameObject);

		}else
			Destroy(other.transform.gameObject);
	}

}
