/*
 * Replaces one randomly chosen child, gif0 to gif5, with a gift prefab loaded from Resources. The
 * prefab comes from the mission id, a stored word or chance.
 */
using UnityEngine;

/// <summary>
/// Set bonus.
/// </summary>
[System.Serializable]
public class SetBonus : MonoBehaviour {
	private int gid ;	private int miss;
	public SetBonus() {
		this.gid=-1;
		this.miss=-1;
	}
	
	public virtual void Start () {
		gid=-1;
		miss=PlayerPrefs.GetInt("missid");
		if(miss > 0) this.Gid ();
		else this.WordGift ();
		int slot = Random.Range(0,6);
		Transform gif = transform.Find("gif"+slot);
		if(gif==null) return;
		int ran=Random.Range(0,5);
		if (ran == 4) if (PlayerPrefs.GetInt("bonpiz") == 1) ran=Random.Range(0,4); else PlayerPrefs.SetInt("bonpiz",1);
		if (gid != -1) ran = gid;
		GameObject gift = (GameObject)Instantiate(Resources.Load("gifts/"+ran));
		gift.transform.parent = transform;
		gift.transform.localPosition = gif.transform.localPosition;
		Destroy(gif.gameObject);
	}
	private void Gid (){
		// The switch matches on miss-1, so missid 2 gives prefab 5; ids not listed leave gid at
		// -1, and the random pick stands.
		switch(miss-1) {
			/* bonus */
			case 1: case 10: case 19: case 28:
				gid=5;
				return;
			case 4: case 13: case 22:
				gid=4;
				return;
			case 6: case 15: case 24:
				gid=0;
				return;
			case 8: case 17: case 26:
				gid=1;
				return;
		}
	}
	
	private void WordGift () {
		string word = PlayerPrefs.GetString("word");
		if(word.Equals(string.Empty) || word.Length <= 0) return;
		gid=9;
	}
}
