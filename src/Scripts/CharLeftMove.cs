/*
 * Once GoLeft sets the flag, Update adds one entry of a rising step table to the x position each
 * frame, for sixteen frames.
 */
using UnityEngine;

/// <summary>
/// Char left move.
/// </summary>
[System.Serializable]
public class CharLeftMove : MonoBehaviour {
	private float [] marray= new float[16];	private int mid;	private int goleft;
	public virtual void Start () {
		marray[0]=0.2f;		marray[1]=0.3f;		marray[2]=0.4f;		marray[3]=0.5f;		marray[4]=0.6f;		marray[5]=0.7f;
		marray[6]=0.8f;		marray[7]=0.9f;		marray[8]=1.0f;		marray[9]=1.1f;		marray[10]=1.2f;
		marray[11]=1.3f;	marray[12]=1.4f;	marray[13]=1.5f;	marray[14]=1.6f;	marray[15]=1.7f;	mid=0;
	}
	public virtual void Update () {
		// The steps 0.2 to 1.7 sum to 15.2 units; mid is never reset, so calling GoLeft again does
		// not restart the motion.
		if(goleft==1 && mid < marray.Length) {
			Vector3 pos=transform.position;
			pos.x=pos.x + marray[mid];
			transform.position=pos;
			mid=mid+1;
		}
	}
	public virtual void GoLeft () {
		goleft=1;
	}
}
