/*
 * Shows a mission reward panel that slides down into view, holds, then slides up and away and
 * sends SetReward. Start loads the textures and credits the mission's pizza award to PlayerPrefs.
 * It then calls SetFonts, which picks text sizes, pre-winds the offset sho through SetAnim and
 * sets the texts through SetLanguage. Update unwinds sho to 0, counts frames, then drives sho back
 * up. OnGUI draws everything in a group shifted up by sho, so that one field moves the whole
 * panel.
 */
using UnityEngine;

[System.Serializable]
public class RewardScreen : MonoBehaviour {

	private Texture2D zemin;
	private Texture2D cap;
	private Texture2D banner;
	private Texture2D suprise;
	private Font fnt;
	private string[] texts = new string[3];
	private int[] checks = new int[3];
	private int time;
	private int  pcnt;
	private int shose;
	private int shy;
	/// <summary>
	/// Upward offset of the panel in pixels, with shy as the per-frame step; 0 means the panel is
	/// fully in place.
	/// </summary>
	private int sho;
	private int fnt52;
	private int fnt40;
	private int fnt32;
	private string txts;
	private string txtf;
	private string txtp;
	private int winner;

	public void Start () {
	
		zemin = (Texture2D)Resources.Load( "textures/opps/zemin");
		banner = (Texture2D)Resources.Load("textures/pause/get");
		cap = (Texture2D)Resources.Load("textures/end/cap");
		suprise = (Texture2D)Resources.Load("textures/mission/sup");
		
		this.ContSuprise();
		this.SetFonts();
	
	}
	
	public virtual void Awake () {
		
		pcnt = PlayerPrefs.GetInt("pizza");
		
	}
	
	public void Update () {

		// Slide-in replays SetAnim backwards: SetAnim added 8, 16, 24 and so on, and the same
		// steps come off here in reverse, so sho lands exactly on 0 as shy reaches 0. On an 800 px
		// wide screen that is 14 steps, starting from sho 840 and shy 112.
		if(shose==0 && shy>0){
			
			sho-=shy;
			shy-=8;
			
		}else if(shose==1){
			shy+=8;
			sho+=shy;
			
			if(sho>=Screen.width)
				this.SendMessage("SetReward");
		}
		
		time++;
		
		// After 180 frames the exit begins, with shy starting from what the slide-in left, which
		// is 0 once it has finished.
		if(time>180 && shose==0){
			sho = 1;
			shose=1;
        	this.transform.SendMessage ("PlaySos",3);
		}
	}
	
	public void OnGUI () {
	
		// Drawn first so the three empty full-screen boxes lie behind the panel.
		GUI.Box(new Rect(0,0,Screen.width,Screen.height), string.Empty);
		GUI.Box(new Rect(0,0,Screen.width,Screen.height), string.Empty);
		GUI.Box(new Rect(0,0,Screen.width,Screen.height), string.Empty);
		// These change the shared GUI.skin, so they stay in effect for any later GUI drawing.
		GUI.skin.button.normal.background = null;
		GUI.skin.button.active.background = null;
		GUI.skin.button.hover.background = null;
		GUI.skin.label.font = fnt;
		
		GUI.BeginGroup(new Rect(0,-sho, Screen.width,Screen.height));
			
			
			// Sizes scale from an 800 px reference width and keep the texture's aspect ratio; a
			// 400 px wide texture on a 1600 px screen is drawn 800 px wide.
			int zemW = Screen.width*zemin.width/800;
			int zemH = zemW*zemin.height/zemin.width;
			
			int capW = Screen.width*cap.width/800;
			int capH= capW*cap.height/cap.width;
			
			int capH2 = Screen.width*cap.width/800*cap.height/cap.width;
			
		
			GUI.BeginGroup(new Rect(Screen.width/2-zemW/2, Screen.height/2 - Screen.height/8 -zemH/2, zemW, zemH+capH2/2));
		
			GUI.DrawTexture(new Rect(0,capH/2-capH/8, zemW, zemH), zemin);
		
			GUI.DrawTexture(new Rect(zemW/2-capW/2, 0, capW, capH), cap);
			
			int sapW = Screen.width*suprise.width/800;
			int sapH = sapW*suprise.height/suprise.width;
			
			GUI.DrawTexture(new Rect(zemW/2-sapW/2, zemH/2-sapH/2 +capH/16, sapW, sapH), suprise);
		
			GUI.skin.label.alignment = TextAnchor.MiddleCenter;
			GUI.skin.label.fontSize = fnt52;
			// Each label is drawn twice, a dark blue copy 2 px lower and then a white one 2 px to
			// the right, so the blue shows as a shadow.
			GUI.skin.label.normal.textColor = new Color32(6,77,111,255);
			GUI.Label(new Rect(zemW/2-capW/2, capH/2-capH/8 + 2, capW, capH/2),txtf );
			GUI.skin.label.normal.textColor = Color.white;
			GUI.Label(new Rect(zemW/2-capW/2+2, capH/2-capH/8, capW, capH/2),txtf );
			
		
			capW = Screen.width*banner.width/800;
			capH = capW*banner.height/banner.width;
		
			GUI.skin.label.fontSize = fnt40;
		
			GUI.BeginGroup(new Rect(zemW/2-capW/2, zemH/2+sapH/2+capH/8, capW, capH));
			GUI.DrawTexture(new Rect(0,0, capW, capH), banner);
			GUI.skin.label.alignment = TextAnchor.MiddleCenter;
			GUI.skin.label.normal.textColor = Color.white;
			GUI.Label(new Rect(capW/3+2, capH/16, capW-capW/3, capH/2),txts );
			GUI.Label(new Rect(capW/3+2, capH/2-capH/16, capW-capW/3, capH/2),winner+"  "+txtp );
			GUI.EndGroup();
			
			GUI.EndGroup();
		
		GUI.EndGroup();
	
	}
	
	private void SetFonts () {
	
		if(Screen.width>1000){	
			fnt52 = (52*2);	fnt40 = (32*2);		fnt32 = 52;
		}else if(Screen.width>700){	
			fnt52 = 72;	fnt40 = (32*3/2);		fnt32 = (24*3/2);
		}else{
			fnt52 = 52;	fnt40 = 32;		fnt32 = 24;	
		}
		
		this.SetAnim();
		this.SetLanguage();
	
	}
	private void SetAnim () {
	
		var sos = false;
		while(sos==false){
			shy+=8;
			sho+=shy;
			if(sho>=Screen.width){
				sos = true;				
			}
		}
		
		this.transform.SendMessage ("PlaySos",2);
		
	}
	
	private void SetLanguage () {
	
		// GetInt gives 0 for a missing key, so an unset language takes the default branch.
		int lng = PlayerPrefs.GetInt("lan");
		
		switch(lng){			
			case 1:				
        		txts = "Ödül";
				txtf = "Kazandın";
				txtp = "Pizza";	
			break;
			case 2:				
        		txts = "Belohnung";
				txtf = "You Win ";			
				txtp = "Pizzas";
			break;
			case 3:				
        		txts = "Recompensa";
				txtf = "You Win ";			
				txtp = "Pizzas";
			break;
			case 4:				
        		txts = "Ricompensa";
				txtf = "You Win ";			
				txtp = "Pizzas";
			break;
			case 5:				
        		txts = "награда";
				txtf = "You Win ";			
				txtp = "Pizzas";
			break;
			case 6:				
        		txts = "奖励";
				txtf = "You Win ";			
				txtp = "Pizzas";
			break;
			case 7:				
        		txts = "報酬";
				txtf = "You Win ";			
				txtp = "Pizzas";
			break;
			case 8:			
        		txts = "보상";
				txtf = "You Win ";			
				txtp = "Pizzas";	
			break;
			default:
        		txts = "Reward";
				txtf = "You Win ";			
				txtp = "Pizzas";	
			break;
		}
		
		switch(lng){	
			case 1:
				fnt = (Font)Resources.Load("fonts/calibri");
			break;
			default:
				fnt = (Font)Resources.Load("fonts/fnt");
			break;	
		}
    }
	
	private void ContSuprise () {
		
		// Only mission ids 7, 15, 24, 30 and 40 pay out; the amount is added to the stored pizza
		// count and saved at once. Other ids leave winner at 0.
		var mid = PlayerPrefs.GetInt("missid");
		var mcnt = PlayerPrefs.GetInt("pizza");
		switch(mid){
			case 7:
				winner = 5;
				mcnt+=winner;
				PlayerPrefs.SetInt("pizza",mcnt);
			break;
			case 15:
				winner = 10;
				mcnt+=winner;
				PlayerPrefs.SetInt("pizza",mcnt);
			break;
			case 24:
				winner = 20;
				mcnt+=winner;
				PlayerPrefs.SetInt("pizza",mcnt);
			break;
			case 30:
				winner = 35;
				mcnt+=winner;
				PlayerPrefs.SetInt("pizza",mcnt);
			break;
			case 40:
				winner = 55;
				mcnt+=winner;
				PlayerPrefs.SetInt("pizza",mcnt);
			break;
			default:
			
			break;
		}
		
		
	}
	
}
