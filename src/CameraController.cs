/*
 * Runs the game screen's camera and its overlays. It eases the camera toward a goal offset and
 * stops or resumes the run. It opens pause, continue, end and mission screens by adding components
 * named by string, and stacks the numbered Bare bars. It also records gold, the best score,
 * mission progress and the free-mode level in PlayerPrefs. Its public methods are reached as named
 * messages. Stopping sets timeScale to 0, disables the bars, and sends SetStay to the parent and
 * RoadPaused to track; GoRun reverses each step. A missid above 0 selects the mission path, and
 * any other value the free path.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class CameraController : MonoBehaviour {
	[NonSerialized]
	public static int isMagnet;
	public AudioSource btnso;
	public AudioSource siso;
	public AudioSource sayso;
	public GameObject track;
	private Vector3 campos;
	private Vector3 camgoal;
	private int[] stats;
	private int conts;
	private List<int> bars=new List<int>();

	public virtual void Start (){
		isMagnet=0;
		Time.timeScale=1;
		// campos is the resting local position; every camgoal change in SetCmState and Goon is
		// measured from it.
		campos=camgoal=transform.localPosition;
	}
	public virtual void Update (){
		// The step is at most 1.3 units per frame and is not scaled by time, so the camera keeps
		// easing while the run is paused.
		transform.localPosition=Vector3.MoveTowards(transform.localPosition,camgoal,1.3f);
	}
	/// <summary>
	/// While any of these screens is present, a repeated pause or fail message does nothing.
	/// </summary>
	bool Showing(){
		return GetComponent("PauseScreen")!=null || GetComponent("MissionPause")!=null || GetComponent("ContinueScreen")!=null
			|| GetComponent("EndScreen")!=null || GetComponent("MissionFailed")!=null || GetComponent("MissionSuccess")!=null
			|| GetComponent("RewardScreen")!=null;
	}
	void StopRun(){
		Time.timeScale=0;
		Bars(false);
		transform.parent.SendMessage("SetStay");
		track.SendMessage("RoadPaused");
	}
	void GoRun(int type){
		CharContoller.runtype=GetComponent("Bare2")!=null?-4:0;
		Time.timeScale=1;
		Bars(true);
		transform.parent.SendMessage("SetGoGo");
		track.SendMessage("RoadResumed",type);
	}
	int FreeLevel(){
		int lvl=PlayerPrefs.GetInt("freedom");
		// An unset "freedom" reads as 0, so the level starts at 1.
		return lvl<1?1:lvl;
	}
	/// <summary>
	/// Gold always grows by collect, and the record only rises. In mission mode it returns before
	/// level progress. A free level goes up only when point, collect and pie each reach its goal,
	/// and never past 32.
	/// </summary>
	void SaveRun(int point,int collect,int pie){
		PlayerPrefs.SetInt("gold",PlayerPrefs.GetInt("gold")+collect);
		if(point>PlayerPrefs.GetInt("record"))PlayerPrefs.SetInt("record",point);
		if(PlayerPrefs.GetInt("missid")>0)return;
		int lvl=FreeLevel();
		int[] goal=Missions.FreeGoals(lvl);
		if(point>=goal[0] && collect>=goal[1] && pie>=goal[2] && lvl<32)PlayerPrefs.SetInt("freedom",lvl+1);
	}
	public virtual void GamePaused(int[] sts){
		if(Showing())return;
		StopRun();
		if(PlayerPrefs.GetInt("missid")>0){
			gameObject.AddComponent("MissionPause");
			SendMessage("SetStatics",new int[]{CharContoller.mtype,CharContoller.hdf,sts[2]});
		}else{
			int[] goal=Missions.FreeGoals(FreeLevel());
			gameObject.AddComponent("PauseScreen");
			// Free mode sends pairs of value and goal: score, goal[0], collect, goal[1], pie,
			// goal[2].
			SendMessage("SetStatics",new int[]{sts[0],goal[0],sts[1],goal[1],sts[2],goal[2]});
		}
	}
	public virtual void Resumed(){
		Destroy(GetComponent("PauseScreen"));
		Destroy(GetComponent("MissionPause"));
		GoRun(0);
	}
	public virtual void GameFailed(int[] sts){
		if(Showing())return;
		StopRun();
		// TimeFailed and SetReward read these saved stats later, so GameFailed or MissSucc must
		// run before them.
		stats=sts;
		if(PlayerPrefs.GetInt("missid")>0){
			SaveRun(sts[0],sts[1],0);
			gameObject.AddComponent("MissionFailed");
			SendMessage("SetStatics",new int[]{CharContoller.mtype,CharContoller.hdf,sts[2],sts[0],sts[1]});
		}else{
			gameObject.AddComponent("ContinueScreen");
			// conts counts continues, so the first failure sends 1 and the failure after one
			// continue sends 2.
			SendMessage("PizzaCount",conts+1);
		}
	}
	public virtual void Goon(){
		conts++;
		Destroy(GetComponent("ContinueScreen"));
		camgoal.z=campos.z;
		GoRun(1);
	}
	public virtual void TimeFailed(){
		if(GetComponent("EndScreen")!=null)return;
		Destroy(GetComponent("ContinueScreen"));
		// In free mode the run is saved only here, when the continue offer runs out, with the pie
		// count included.
		SaveRun(stats[0],stats[1],stats[2]);
		gameObject.AddComponent("EndScreen");
		SendMessage("SetStatics",new int[]{stats[0],stats[1]});
	}
	public virtual void MissSucc(int[] sts){
		stats=sts;
		SaveRun(sts[0],sts[1],0);
		int mid=PlayerPrefs.GetInt("missid");
		// mm only rises, to the finished mission's id plus one.
		PlayerPrefs.SetInt("mm",Mathf.Max(PlayerPrefs.GetInt("mm"),mid+1));
		// Missions 7, 15, 24, 30 and 40 show RewardScreen first; the others go straight to
		// SetReward.
		if(mid==7 || mid==15 || mid==24 || mid==30 || mid==40)gameObject.AddComponent("RewardScreen");
		else SetReward();
	}
	public virtual void SetReward(){
		if(GetComponent("MissionSuccess")!=null)return;
		Destroy(GetComponent("RewardScreen"));
		gameObject.AddComponent("MissionSuccess");
		SendMessage("SetStatics",new int[]{CharContoller.mtype,CharContoller.hdf,CharContoller.hdf,stats[0],stats[1]});
	}
	public virtual void DrawBar(int n){
		if(n==1)isMagnet=1;
		// A bar already active is refilled with EnergyFull instead of being added twice.
		if(bars.Contains(n)){BarDo(n,true);return;}
		if(bars.Count>0)SendMessage("SetVer");
		bars.Add(n);
		gameObject.AddComponent("Bare"+n);
	}
	public virtual void FiniBar(int n){
		if(n==1)isMagnet=0;
		// Bars activated before n get VerDown. For bars [3,1,5], FiniBar(5) calls VerDown on 3 and
		// 1. If n is absent, IndexOf gives -1 and nothing runs.
		for(int i=0;i<bars.IndexOf(n);i++)BarDo(bars[i],false);
		bars.Remove(n);
	}
	void Bars(bool on){
		foreach(int n in bars)((MonoBehaviour)GetComponent("Bare"+n)).enabled=on;
	}
	void BarDo(int n,bool full){
		Component bar=GetComponent("Bare"+n);
		switch(n){
		case 1:if(full)((Bare1)bar).EnergyFull();else ((Bare1)bar).VerDown();break;
		case 2:if(full)((Bare2)bar).EnergyFull();else ((Bare2)bar).VerDown();break;
		case 3:if(full)((Bare3)bar).EnergyFull();else ((Bare3)bar).VerDown();break;
		case 4:if(full)((Bare4)bar).EnergyFull();else ((Bare4)bar).VerDown();break;
		case 5:if(full)((Bare5)bar).EnergyFull();else ((Bare5)bar).VerDown();break;}
	}
	public virtual void WordTaked(){
		PlayerPrefs.SetInt("useword",PlayerPrefs.GetInt("useword")+1);
		string word=PlayerPrefs.GetString("word");
		// Each taken word removes the first character of the stored word.
		if(word.Length>0)PlayerPrefs.SetString("word",word.Substring(1));
		if(GetComponent("ShowWord")==null)gameObject.AddComponent("ShowWord");
	}
	public virtual void ShowWordGift(){
		if(GetComponent("WordGift")!=null)return;
		Destroy(GetComponent("ShowWord"));
		gameObject.AddComponent("WordGift");
	}
	public virtual void UnShowWords(){
		Destroy(GetComponent("ShowWord"));
	}
	public virtual void NoGift(){
		Destroy(GetComponent("WordGift"));
	}
	public virtual void SetCmState(int state){
		switch(state){
		// States 1 and 3 shift z by +13 and -13, states 2 and 4 restore it, and states 5 and 6
		// raise y by 13 and restore it.
		case 1:camgoal.z=campos.z+13;break;
		case 3:camgoal.z=campos.z-13;break;
		case 2:case 4:camgoal.z=campos.z;break;
		case 5:camgoal.y=campos.y+13;break;
		case 6:camgoal.y=campos.y;break;
		case 7:transform.parent.SendMessage("MissFinished");break;}
	}
	public virtual void PlaySos(int sope){
		switch(sope){
		case 1:
			btnso.Play();
			break;
		case 2:
			siso.Play();
			break;
		case 3:
			btnso.Play();
			siso.Play();
			break;
		case 4:
			sayso.Play();
			break;}
	}
}
