/*
 * Mutes three sounds every frame while the "Fx" preference is 1, plays one of them by index,
 * returns to "MainScreen" on Escape, and swaps which named component the object carries.
 */
using UnityEngine;


[System.Serializable]
public class BoostController : MonoBehaviour {
	
	//Attributes
	public AudioSource btnso;
	public AudioSource seso;
	public AudioSource siso;
	
	//Events
	void Update(){
		if(Input.GetKeyDown(KeyCode.Escape)){
			PlayerPrefs.SetInt("niadd", 1);
			Application.LoadLevel("MainScreen");
		}
		
		// Rechecked every frame, so these volumes stay at zero while "Fx" is 1.
		if(PlayerPrefs.GetInt("Fx") == 1){
			btnso.audio.volume = 0f;
			seso.audio.volume = 0f;
			siso.audio.volume = 0f;
		}
		
	}
	
	public void PlaySo(int sope){
		// Indexes outside 0 to 2 play nothing.
		switch(sope){
			case 0:
				btnso.Play ();
			break;
			case 1:
				seso.Play ();
			break;
			case 2:
				siso.Play ();
			break;
		}
	}
	
	public void SetScript(int id){
		// Each id removes one component and adds another; for example, id 3 swaps "Boosts" for
		// "Store". Other ids change nothing.
		switch(id){
		case 0:
			
			Destroy(GetComponent("FreeCoins"));
			gameObject.AddComponent("Boosts");

			break;
		case 1:
			Destroy(GetComponent("Boosts"));	
			
			gameObject.AddComponent("FreeCoins");

							
			break;
		case 2:
			Destroy(GetComponent("Store"));	
									
			gameObject.AddComponent("Boosts");
						
			break;
		case 3:
			Destroy(GetComponent("Boosts"));	
			
			gameObject.AddComponent("Store");
							
			break;
		case 4:
			Destroy(GetComponent("Store"));

			gameObject.AddComponent("FreeCoins");
				
			break;
		case 5:
			Destroy(GetComponent("FreeCoins"));	
			
			gameObject.AddComponent("Store");
		
			break;
			
		}	
	}	
}
