/*
 * Jumps this road piece 500 units ahead along z once the main camera's parent passes it, so pieces
 * keep leapfrogging forward.
 */
using UnityEngine;

[System.Serializable]
public class RoadUpdate : MonoBehaviour {

  private GameObject controller;
  
	public void Start () {
	
		controller = (Camera.mainCamera.transform.parent.gameObject);
		
	}

	public void Update () {
		
		// For example, with the controller at z 510 and the piece at z 500, the piece moves to z
		// 1000.
		if(controller.transform.position.z - this.transform.position.z>0){
			
			var rr = this.transform.position.z+500;
			this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, rr);
			
		}
		
	}
}
