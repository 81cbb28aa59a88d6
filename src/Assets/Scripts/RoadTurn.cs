/*
 * Handles one curved track segment and the coins placed on it. SetParameters turns the segment to
 * its angle and fills the arch heights py. SetGolds then turns obstacle offsets into coin step
 * indices in ogx and asks the parent RoadController to SayCreate. CreateGolds lays the coins and
 * needs ogx already filled. TakedCrea asks the parent for the next block and removes this one.
 */
using UnityEngine;

[System.Serializable]
public class RoadTurn : MonoBehaviour {

	private int sended;
	private int pyid;
	private int[] py = new int[10];
	public GameObject[] mats;
	private int[] ogx;
	public RoadTurn() {
		 py = new int[10];
	}
	
	public void SetParameters (int angle) {
		
		this.transform.localRotation = Quaternion.identity;
		Vector3 eu = new Vector3 (angle, 180, 180);
		Quaternion ss = this.transform.localRotation;
		ss.eulerAngles = eu;
		this.transform.localRotation = ss;
		
		// Heights for the eight coins of an arch over an obstacle, indexed by coin.
		py[0] = -2;
		py[1] = -4;
		py[2] = -6;
		py[3] = -8;
		py[4] = -9;
		py[5] = -8;
		py[6] = -5;
		py[7] = -3;
		py[8] = -1;
		
	}
	
	public void SetGolds (UnityScript.Lang.Array ops) {
		
		ogx = new int[ops.length];
		for(int i=0; i<ops.length; i++){
			var xx = (int)ops[i];
			var cc = 0;
			// Maps an offset to a step index: negative offsets count back from 15, then the value
			// is multiplied by 1.5, rounded up, and reduced by 2. For 7, 21 rounds to 22 and gives
			// 9; for -4, 11 gives 34 and then 15.
			if(xx<0)
				cc = 15-Mathf.Abs(xx);
			else
				cc = Mathf.Abs(xx);
			var rr = cc*3;
			if(rr%2==1)
				rr++;
			cc = rr/2-2;
			ogx[i]= cc;
		}
		
		this.transform.parent.SendMessage("SayCreate");
	}
	
	private void CreateGolds (UnityScript.Lang.Array ops) {
		
		var opos = new int[ops.length];
		for(int i=0; i<ops.length; i++)
			opos[i] = (int)ops[i];
		
		var coin = this.transform.Find("coin");	
		var dd = Random.Range(5,11);
		var lane = Random.Range(-1,2);
		var mrr = -1;
		var mrr2 = Random.Range(0,3);
		// Segments form groups of four by seccnt. The case 2 segment schedules a mats item at half
		// chance, and the case 3 segment does so only if case 2 did not, so when each segment runs
		// this once, a group gets exactly one.
		switch(RoadController.seccnt%4){
		case 2:
			if(Random.Range(0,2)==0){
				mrr = Random.Range(5,20);
				RoadController.supcnt = 1;
			}
		break;
		case 3:
			if(RoadController.supcnt==0){
				mrr = Random.Range(5,20);
				RoadController.supcnt = 1;
			}
		break;
		default:
			RoadController.supcnt = 0;
		break;
		}
		
		for(int i=1; i<22; i++){
			dd--;	
			var onobs = 0;
			for(int j=0; j<ogx.Length; j++){
				// A coin step on an obstacle in the current lane becomes an arch and keeps at
				// least 3 steps before the next lane change. An obstacle in another lane also
				// holds off a change, so the line does not switch lanes right beside it.
				if (i==ogx[j] && lane==opos[j]){
					onobs = 1;
					if(dd<3) 
						dd = 3;
					break;
				}else if( i==ogx[j] && lane!=opos[j] && dd<3)
					dd = 3;
			}
			Transform item = null;
			if(onobs==1){
				for(int j=0; j<8; j++){
					item = (Instantiate(coin) as Transform);
					item.transform.parent = this.transform;
					item.transform.localRotation = Quaternion.identity;
					var yy = 4+i*0.7f+(j-1)*0.3f;
					Vector3 eu = new Vector3 (yy, 0, 0);
					Quaternion ss = item.transform.localRotation;
					ss.eulerAngles = eu;
					item.transform.localRotation = ss;

					item.transform.localPosition = new Vector3(lane*13, py[j], 0);	
				}
				// Skips the steps the arch covers, so the next coin comes three steps later.
				i+=2;
			}else{
				if( i == mrr ){
					item = ( Instantiate(mats[Random.Range(0,4)].transform) as Transform);
				}else
					item = (Instantiate(coin) as Transform);
				item.transform.parent = this.transform;
				item.transform.localRotation = Quaternion.identity;
				
				var zz = new Vector3 (4+i*0.7f, 0, 0);
				Quaternion ss = item.transform.localRotation;
				ss.eulerAngles = zz;
				item.transform.localRotation = ss;
				
				item.transform.localPosition = new Vector3(lane*13, 0, 0);
			}
			// Lane changes stop after step 16, and the retry loop makes the new lane always differ
			// from the old one.
			if(i<17){
				if(dd==0){
					dd = Random.Range(5,12);
					var newlane = Random.Range(-1,2);
					while(lane==newlane)
						newlane = Random.Range(-1,2);
					lane = newlane;
				}	
			}
		}
	}
	
	public void TakedCrea () {
		
		this.transform.parent.SendMessage("CreateBlock");
		Destroy(this.gameObject);
		
	}
	
	public void ClearSec () {
		
	}
}
