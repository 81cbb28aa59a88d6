using UnityEngine;

[System.Serializable]
public class JSUseExample : MonoBehaviour {

	/*
	A sample demonstrating the usage of The Play Services
	*/
	
	public virtual void OnGUI () {
		if(GUI.Button(new Rect(10,70, 200,70), "Connect")){
		   gameObject.SendMessage("ConnectToPlaySertivce");   
		}
	}
	
	/*
	This functions are to check the event fire
	*/
	public virtual void PlayerConnectd(){
		Debug.Log("Player Connected Event received");
	}
	
	public virtual void PlayerDisconected(){
		Debug.Log("Player Disconected Event received");
	}
	
}
