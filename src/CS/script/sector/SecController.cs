/*
 * Any collider entering this trigger makes the parent object run TakedCrea.
 */
using UnityEngine;

[System.Serializable]
public class SecController : MonoBehaviour {
	
	public virtual  void  OnTriggerEnter ( Collider other  ) {
		transform.parent.SendMessage("TakedCrea");
	}
}
