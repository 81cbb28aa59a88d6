using System;
using UnityEngine;

[Serializable]
public class TrackContoller : MonoBehaviour
{
	public Transform[] pists;

	public Transform[] blcks;

	private int xpos;

	private int bpos;

	private int bid;

	private int tid;

	private int cid;

	private int bcnt;

	private int moddy;

	private int[] tra;

	private int[] idary;

	public virtual void Start()
	{
		ArrayTrack();
		if (PlayerPrefs.GetInt("tuto") == 0)
		{
			bpos = 3200;
			CreaTuts();
		}
		else
		{
			bpos = 3200;
			SetArray();
			NewBlock();
			NewBlock();
		}
	}

	public virtual void Awake()
	{
		PlayerPrefs.SetInt("bonpiz", 0);
	}

	private void ArrayTrack()
	{
		tra = new int[32];
		tra[0] = 0;
		tra[1] = 0;
		tra[2] = 0;
		tra[3] = 1;
		tra[4] = 1;
		tra[5] = 0;
		tra[6] = 3;
		tra[7] = 3;
		tra[8] = 0;
		tra[9] = 0;
		tra[10] = 0;
		tra[11] = 2;
		tra[12] = 2;
		tra[13] = 0;
		tra[14] = 0;
		tra[15] = 0;
		tra[16] = 1;
		tra[17] = 0;
		tra[18] = 0;
		tra[19] = 2;
		tra[20] = 0;
		tra[21] = 0;
		tra[22] = 3;
		tra[23] = 3;
		tra[24] = 0;
		tra[25] = 1;
		tra[26] = 0;
		tra[27] = 0;
		tra[28] = 2;
		tra[29] = 0;
		tra[30] = 1;
		tra[31] = 0;
		xpos = 0;
		NewTrack();
		NewTrack();
		NewTrack();
	}

	private void SetArray()
	{
		int num = 0;
		int num2 = 0;
		int num3 = moddy;
		if (num3 == 1)
		{
			num = 11;
			num2 = 25;
			bcnt = 13;
		}
		else if (num3 == 2)
		{
			num = 0;
			num2 = 25;
			bcnt = 25;
		}
		else
		{
			num = 0;
			num2 = 12;
			bcnt = 12;
		}
		idary = new int[bcnt];
		int i;
		for (i = 0; i < bcnt; i++)
		{
			idary[i] = -1;
		}
		for (i = 0; i < bcnt; i++)
		{
			idary[i] = UnityEngine.Random.Range(num, num2);
			bool flag = false;
			while (!flag)
			{
				bool flag2 = false;
				for (int j = 0; j < i; j++)
				{
					if (idary[i] == idary[j])
					{
						flag2 = true;
						break;
					}
				}
				if (flag2)
				{
					idary[i] = UnityEngine.Random.Range(num, num2);
				}
				else
				{
					flag = true;
				}
			}
		}
		cid = 0;
	}

	public virtual void NewTrack()
	{
		Transform transform = (Transform)UnityEngine.Object.Instantiate(pists[tra[tid]]);
		transform.parent = this.transform;
		transform.active = true;
		transform.name = "track" + tid;
		int num = tra[tid];
		if (num == 0)
		{
			transform.localPosition = new Vector3(xpos, 0, -27f);
			xpos += 1598;
		}
		else if (num == 1)
		{
			transform.localPosition = new Vector3(xpos, -60.1f, -4.4f);
			xpos += 1596;
			transform.localRotation = Quaternion.identity;
			Vector3 vector = new Vector3(0, 0, 0.02f);
			Quaternion localRotation = transform.localRotation;
			localRotation.eulerAngles = vector;
			transform.localRotation = localRotation;
		}
		else if (num == 2)
		{
			xpos -= 2;
			transform.localPosition = new Vector3(xpos, -27f, 4.4f);
			xpos += 1598;
		}
		else if (num == 3)
		{
			transform.localPosition = new Vector3(xpos, -60.1f, 22.4f);
			xpos += 1596;
			transform.localRotation = Quaternion.identity;
			Vector3 vector = new Vector3(0, 0, 0.02f);
			Quaternion localRotation2 = transform.localRotation;
			localRotation2.eulerAngles = vector;
			transform.localRotation = localRotation2;
		}
		tid++;
		if (tid == tra.Length)
		{
			tid = 0;
		}
	}

	public virtual void NewBlock()
	{
		TrackContoller trackContoller = this;
		Transform transform = (Transform)UnityEngine.Object.Instantiate(blcks[idary[cid]]);
		transform.parent = this.transform;
		transform.name = "broo" + bid;
		transform.active = true;
		transform.localPosition = new Vector3(bpos, 0, -4);
		bpos += 3200;
		if (bid > 3 && bid % 3 == 0)
		{
			transform.gameObject.AddComponent("SetBonus");
		}
		bid++;
		cid++;
		trackContoller.SetMode();
	}

	private void SetMode()
	{
		TrackContoller trackContoller = this;
		int num = bid;
		if (num == 4)
		{
			Camera.mainCamera.transform.parent.SendMessage("CoSpeed", 9);
		}
		else if (num == 8)
		{
			Camera.mainCamera.transform.parent.SendMessage("CoSpeed", 10);
		}
		else if (num == 12)
		{
			Camera.mainCamera.transform.parent.SendMessage("CoSpeed", 11);
		}
		else if (num == 16)
		{
			moddy = 1;
			trackContoller.SetArray();
		}
		else if (num == 24)
		{
			Camera.mainCamera.transform.parent.SendMessage("CoSpeed", 12);
		}
		else if (num == 32)
		{
			moddy = 2;
			trackContoller.SetArray();
		}
		else if (num == 80)
		{
			Camera.mainCamera.transform.parent.SendMessage("CoSpeed", 13);
		}
		else if (num == 128)
		{
			Camera.mainCamera.transform.parent.SendMessage("CoSpeed", 14);
		}
		else if (num == 160)
		{
			Camera.mainCamera.transform.parent.SendMessage("CoSpeed", 16);
		}
		if (cid == bcnt)
		{
			trackContoller.SetArray();
		}
	}

	public virtual void ClearRoad()
	{
		UnityEngine.Object.Destroy(transform.Find("broo" + (bid - 2)).gameObject);
		NewBlock();
	}

	private void CreaTuts()
	{
		TrackContoller trackContoller = this;
		moddy = 0;
		bid = 0;
		GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("blocks/tut0"));
		gameObject.transform.parent = transform;
		gameObject.name = "broo" + bid;
		bid++;
		gameObject.transform.localPosition = new Vector3(bpos, 0, -4);
		bpos += 3200;
		gameObject = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("blocks/tut1"));
		gameObject.transform.parent = transform;
		gameObject.name = "broo" + bid;
		bid++;
		gameObject.transform.localPosition = new Vector3(bpos, 0, -4);
		bpos += 3200;
		trackContoller.SetArray();
	}

	public virtual void Main()
	{
	}
}
