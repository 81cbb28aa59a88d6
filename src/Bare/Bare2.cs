/*
 * Shows an icon beside an energy bar that shrinks one step per frame from the PlayerPrefs count
 * stored under "e2". Start loads the textures and both counters, Update drains crx and turns it
 * into the pixel width brx, and OnGUI clips the fill to that width. An empty bar sends FiniBar
 * with 2 and removes this component.
 */
using UnityEngine;

[System.Serializable]
public class Bare2 : MonoBehaviour {
	
	
	//Attributes
	Texture2D icon;
	Texture2D barbg;
	Texture2D energy;
	
	int crx;
	int enex;
	int brx;
	int barx;
	
	int very;	
	
	//Events
	void Start(){
		icon   = (Texture2D)Resources.Load ("textures/bars/e2");
		barbg = (Texture2D)Resources.Load ("textures/bars/barbg");
		energy = (Texture2D)Resources.Load ("textures/bars/energy");
		
		brx=barx=(Screen.width * energy.width /1080);
		
		// crx counts down while enex keeps the starting value, so crx divided by enex is the
		// fraction of the bar left.
		crx=enex = PlayerPrefs.GetInt("e2");
		
		
	}
	
	void Update(){
		crx--;
		brx = (crx * barx / enex); brx--;
		
		if(brx < 0){
			SendMessage("FiniBar", 2);
			Destroy (GetComponent("Bare2"));
		}
	}

	
	void OnGUI(){
		
		int iw = (Screen.width * icon.width /1080);
		int ih = iw * icon.height / icon.width;
		
		GUI.DrawTexture(new Rect(Screen.width/32, Screen.height - Screen.width/32 - ih - very, iw, ih), icon);
		
		int bw = (Screen.width * barbg.width /1080);
		int bh = bw * barbg.height / barbg.width;
		
		GUI.BeginGroup(new Rect(Screen.width/32 + iw, Screen.height - Screen.width/32 - ih - very,bw,ih));
		
		GUI.DrawTexture(new Rect(0, (ih/2 - bh/2)+ih/64,bw,bh), barbg);
		
		bw = (Screen.width * energy.width /1080);
		bh = bw * energy.height / energy.width;
		
		// This inner group is only brx wide, so the full-width energy texture drawn inside it is
		// cut off at the current fill level.
		GUI.BeginGroup(new Rect(0,(ih/2 - bh/2)+ih/64,brx,bh));
		
		GUI.DrawTexture(new Rect(0,0,bw,bh), energy);
		
		GUI.EndGroup();
		
		
		GUI.EndGroup();
		
		
		
	}
	
	//Methods
	public void SetVer(){
		very += (Screen.width * icon.width /1080);
	}
	
	public void ByDest(){
		Destroy (GetComponent("Bare2"));
		
	}
	
	public void VerDown(){
		if(very >= (Screen.width * icon.width /1080))
			very -=(Screen.width * icon.width /1080);

	}
	
	public void EnergyFull(){
		crx = enex = PlayerPrefs.GetInt("e2");
	}	
}
