/*
 * On TakedCrea, this object asks its own parent to CreateBlock, then destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class Sector1 : MonoBehaviour {
	
	
	public virtual  void  TakedCrea () {
		transform.parent.SendMessage("CreateBlock");
		Destroy(gameObject);
	}
}
