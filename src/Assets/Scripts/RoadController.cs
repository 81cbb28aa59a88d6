/*
 * Grows the track one segment at a time as a chain of children. CreateBlock picks the next segment
 * kind from the previous one and from run counters, spawns blocks[0] turned a further 30 degrees,
 * and then SetOArray draws seven distinct obstacle offsets. The static seccnt and supcnt are
 * shared with RoadTurn, whose SetGolds calls back here through SayCreate and whose TakedCrea asks
 * for the next block.
 */
using UnityEngine;

[System.Serializable]
public class RoadController : MonoBehaviour {

	public GameObject[] blocks;
	private int runstate;
	private int created;
	private int oldsec;
	private int oldcnt1;
	[System.NonSerialized]
	public static int seccnt ;
	[System.NonSerialized]
	public static int supcnt ;
	private float dx;
	private int ex;
	private int sple;
	private float spd;
	private int ramid;
	private int notun;
	private int[] oarry = new int[8];
	private int oaid;
	
	private UnityScript.Lang.Array opos = new UnityScript.Lang.Array();
	private UnityScript.Lang.Array odir = new UnityScript.Lang.Array();
	private Transform sec;
	
	static RoadController() {
	}
	
	public void Start () {
	
		ex = 0;
		seccnt = 2;
		dx = 0;
		this.transform.localRotation = Quaternion.identity;
		Vector3 eu = new Vector3 (dx, 0, 0);
		Quaternion ss = this.transform.localRotation;
		ss.eulerAngles = eu;
		this.transform.localRotation = ss;
		
		spd = 0.1f;
		
		sple = 90;
	}
	
	/// <summary>
	/// The first matching threshold wins, checked from the top; 250 segments gives 0.13, and 8 or
	/// fewer leave spd as it is.
	/// </summary>
	private void SetLimit () {
	
		if(seccnt>512)
			spd = 0.2f;
		else if(seccnt>400)
			spd = 0.17f;
		else if(seccnt>320)
			spd = 0.15f;
		else if(seccnt>200)
			spd = 0.13f;
		else if(seccnt>128)
			spd = 0.12f;
		else if(seccnt>64)
			spd = 0.11f;
		else if(seccnt>32)
			spd = 0.1f;
		else if(seccnt>8)
			spd = 0.09f;
		
	}
	
	public void CreateBlock () {
	
		var dd=0;
		var rnd = Random.Range(0,4);
		
		// oldcnt1 counts consecutive kind 0 or 1 segments; once it exceeds 2, a kind 0 is followed
		// by kind 1 to 3 and a kind 1 by kind 0. Kinds 2 and 3 are each followed by the other or
		// by 0, and right after them only 0 or 1 can follow.
		switch(oldsec){
		
		case 0:
			dd = Random.Range(0,4);
			if(oldcnt1>2)
				dd = Random.Range(1,4);
		break;
		case 1:
			dd = Random.Range(0,2);
			if(oldcnt1>2)
				dd = 0;
		break;
		case 2:
			if(Random.Range(0,2)==1)
				dd = 3;
			else
				dd = 0;
		break;
		case 3:
			if(Random.Range(0,2)==1)
				dd = 2;
			else
				dd = 0;
		break;
				
		}
		
		if(notun<5 && dd==3){

			if(Random.Range(0,2)==1)
				dd=2;
			else
				dd = 0;

		}
		
		if(oldcnt1<1 && oldsec!=1){
			dd = Random.Range(0,2);
		}
		
		// A pending ramid cancels one kind 3. Otherwise each non-3 segment counts towards notun,
		// and past the limit, 12 or 6 during the first 20 segments, kind 3 is forced unless the
		// last segment was kind 1.
		if(dd==3 && ramid>0){
			ramid--;
			dd = 0;
		}else if(dd!=3){
			notun++;
			var turnlimit = 12;
			if(seccnt<20)
				turnlimit = 6;
			if(notun>turnlimit && oldsec!=1){
				dd = 3;
				notun=0;
			}
		}
		if(dd==0 || dd==1)
			oldcnt1++;
		else
			oldcnt1=0;
			
		seccnt++;
		// Each block is turned 30 degrees more than the last, giving -30, -60 and so on, and the
		// angle is passed on through SetParameters.
		ex-=30;
		GameObject block = (Instantiate(blocks[0]) as GameObject);
		block.transform.parent = this.transform;
		block.transform.name = "sec"+seccnt;
		block.transform.localPosition = new Vector3(0,0,0);	
		
		block.SendMessage("SetParameters",ex);


		oldsec = dd;
		
		SetOArray();	
	}
	 
	public void Update () {

		if(sple>0){
			sple--;
			// sple counts down from 90 and hits 64, 32 and 0, so spd gains 0.01 three times.
			if(sple%32==0){
				spd+=0.01f;
			}
		}
	}
	
	public void PlayFailed () {
	}
	
	public void RoadPaused () {
		runstate=-9;	
	}
	
	public void RoadResumed (int type) {
		
		runstate=0;
		if(type==1)
			this.SendMessage("ClearRoad");
	
	}
	
	public void SetOArray () {
	
		opos = new UnityScript.Lang.Array();
		var xx = 0;
		// Turns the block angle into a positive offset. While ex is negative this is just -ex, so
		// -60 gives 60, and the seven obstacle values then come from 62 to 74 with no repeats.
		if(ex>=90 && ex<=270)
			xx = -(180-ex);
		else
			xx = -ex;
		
		xx%=360;
		
		for(int i=0;i<7; i++){
			var dd = Random.Range(xx+2,xx+15);
			var done = false;
			while(done==false){
				var dup = false;
				dd = Random.Range(xx+2,xx+15);
				for(int j=0; j<i; j++){
					if(dd==oarry[j] ){
						dup = true;
						break;
					}
				}
				if(dup==false)
					done = true;
			}
			
			oarry[i] = dd;
		}
		
		oaid = 0;
		
		// The first segments use fixed patterns from SetFirstSecs in place of some random entries.
		if(seccnt<8)
			SetFirstSecs(xx);

	}
	
	public void SayCreate () {
		
		sec.SendMessage("CreateGolds",odir);
		
	}
	
	private void SetFirstSecs (int eu) {
		
		switch(seccnt){
			case 3:
				oarry[0] = eu+7;
				oarry[1] = eu+11;
				oarry[2] = eu+15;
			break;
			case 4:
				oarry[0] = eu+5;
				oarry[1] = eu+8;
				oarry[2] = eu+11;
				oarry[3] = eu+14;
			break;
			case 5:
				oarry[0] = eu+5;
				oarry[1] = eu+8;
				oarry[2] = eu+12;
				oarry[3] = eu+15;
			break;
			case 6:
				oarry[0] = eu+5;
				oarry[1] = eu+8;
				oarry[2] = eu+11;
				oarry[3] = eu+15;
			break;
			case 7:
				oarry[0] = eu+5;
				oarry[1] = eu+8;
				oarry[2] = eu+11;
				oarry[3] = eu+15;
			break;
			default:
			break;
		}
		
	}
	
}
