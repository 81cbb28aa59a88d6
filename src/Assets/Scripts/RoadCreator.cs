/*
 * Spawns roadside objects along the z axis in three lanes at x -10, 0 and 10. CreateLevha2 lays
 * eight rows of boards 150 apart, CreateGold lays a line of 60 pickups 30 apart that switches
 * lanes, and CreateWaterBox places one box in each of ten 3000-unit stretches. Update keeps two
 * flags that rise when the object's z enters the first 10 units of each 2000 or 1200 stretch and
 * drop after it.
 */
using UnityEngine;


[System.Serializable]
public class RoadCreator : MonoBehaviour {

	public GameObject levha3l;
	public GameObject levha3r;
	public GameObject levha2;
	public GameObject gold;
	public GameObject x2;
	public GameObject gx2;
	public GameObject waterbx;
	private int l2created;
	private int gcount;
	private int gdirect;
	private int gcreated;
	
	
	public void  Start () {
		this.CreateRoads();
	}
	
	public void  Update () {
		
		var posz = (int) this.transform.position.z ;
		
		// The C# remainder keeps the sign, so for negative z this test is always true and the flag
		// stays raised.
		if(posz%2000<10){
			if(gcreated==0){
				gcreated = 1;
			}
		}else{
			if(gcreated==1){
				gcreated = 0;
			}
		}
		
		if(posz%1200<10){
			if(l2created==0){
				l2created = 1;
			}
		}else{
			if(l2created==1){
				l2created = 0;
			}
		}
	}
	
	public void  CreateRoads () {
		
	}
	
	public void  CreateLevha2 (int posz) {
		GameObject lev = null;	
		var pp = posz + 400;
		for(int i=0;i<8;i++){
			
			// Case 1 puts one board in a random lane, case 2 puts one in the centre plus one side,
			// and case 3 fills all three lanes.
			switch(Random.Range(1,4)){
				case 1:		
					lev = (Instantiate(levha2) as GameObject);
					// z is set first and x second; y stays at the prefab's spawn height.
					lev.transform.position = new Vector3(lev.transform.position.x, lev.transform.position.y, pp+i*150);
					lev.transform.position = new Vector3(Random.Range(-1,2)*10, lev.transform.position.y, lev.transform.position.z);	
					
				break;
				case 2:		
					lev = (Instantiate(levha2) as GameObject);
					lev.transform.position = new Vector3(lev.transform.position.x, lev.transform.position.y, pp+i*150);
					lev.transform.position = new Vector3(0, lev.transform.position.y, lev.transform.position.z);	
					lev = (Instantiate(levha2) as GameObject);
					lev.transform.position = new Vector3(lev.transform.position.x, lev.transform.position.y, pp+i*150);
					var dd = Random.Range(0,2);
					if(dd==0){
						lev.transform.position = new Vector3(-10, lev.transform.position.y, lev.transform.position.z);	
					}
					if(dd==1){
						lev.transform.position = new Vector3(10, lev.transform.position.y, lev.transform.position.z);	
					}
					
				break;
				case 3:		
					lev = (Instantiate(levha2) as GameObject);
					lev.transform.position = new Vector3(lev.transform.position.x, lev.transform.position.y, pp+i*150);
					lev.transform.position = new Vector3(0, lev.transform.position.y, lev.transform.position.z);	
					lev = (Instantiate(levha2) as GameObject);
					lev.transform.position = new Vector3(lev.transform.position.x, lev.transform.position.y, pp+i*150);
					lev.transform.position = new Vector3(-10, lev.transform.position.y, lev.transform.position.z);	
					lev = (Instantiate(levha2) as GameObject);
					lev.transform.position = new Vector3(lev.transform.position.x, lev.transform.position.y, pp+i*150);
					lev.transform.position = new Vector3(10, lev.transform.position.y, lev.transform.position.z);	
					
				break;
			}
		}
	}
	
	public void  CreateGold (int posz) {
		GameObject lev = null;	
		var pp = posz + 430;
		for(int i=0;i<60;i++){
			var xrr=0;
			// gcount counts the pickups left in the current run. A bonus x2 or gx2 can only
			// replace the last pickup of a run, with a 1 in 5 chance. When the count drops below
			// 0, a new run of 5 to 10 pickups starts in a random lane; from the initial 0, the
			// first pickup sits alone in the centre lane.
			if(Random.Range(0,5)==0 && gcount==0){
				xrr = Random.Range(0,2);
				if(xrr==0)
					lev = ( Instantiate(x2) as GameObject);
				else if(xrr==1)
					lev = ( Instantiate(gx2) as GameObject);
			}	
			else
				lev = (Instantiate(gold) as GameObject);
			if(gcount < 0){
				gcount = Random.Range(4,10);
				gdirect = Random.Range(-1,2);
			}
			lev.transform.position = new Vector3(gdirect*10, lev.transform.position.y, lev.transform.position.z);
			lev.transform.position = new Vector3(lev.transform.position.x, lev.transform.position.y, pp + i*30);	
			gcount--;
		}
	}
	
	private void  CreateWaterBox () {
		
		for(int i=0; i<10; i++){
			var yy = Random.Range(5,20);
			var box = (Instantiate(waterbx) as GameObject);
			// Box i lands between 525 and 1925 units into its 3000-unit stretch, in steps of 100,
			// in a random lane.
			box.transform.position = new Vector3(box.transform.position.x, box.transform.position.y, i*3000+ yy*100 + 25);
			box.transform.position = new Vector3(Random.Range(-1,2)*10, box.transform.position.y, box.transform.position.z);	

		}
	}
}
