/*
 * Lays out an endless run of track pieces and obstacle blocks along the local x axis. Track pieces
 * cycle through the fixed pattern in tra. Blocks come from a list of unique indices into blcks,
 * which SetArray refills when it is used up. Each ClearRoad removes the oldest block and adds one
 * 3200 units further on. SetMode sends CoSpeed to the main camera's parent and widens the block
 * pool as the block count grows. With "tuto" unset, two fixed tutorial blocks come first.
 */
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
		// Awake runs before Start, so this preference is reset before any block is made.
		PlayerPrefs.SetInt("bonpiz", 0);
	}

	private void ArrayTrack()
	{
		// Each entry indexes pists and also picks the placement branch in NewTrack.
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
		int min = 0;
		int max = 0;
		if (moddy == 1)
		{
			min = 11;
			max = 25;
			bcnt = 13;
		}
		else if (moddy == 2)
		{
			min = 0;
			max = 25;
			bcnt = 25;
		}
		else
		{
			min = 0;
			max = 12;
			bcnt = 12;
		}
		idary = new int[bcnt];
		int i;
		for (i = 0; i < bcnt; i++)
		{
			idary[i] = -1;
		}
		// Range excludes max. Mode 0 therefore draws all 12 ids 0-11, mode 1 draws 13 of the 14
		// ids 11-24, and mode 2 draws all 25 ids 0-24. The retry loop redraws until the value is
		// unused earlier in the list.
		for (i = 0; i < bcnt; i++)
		{
			idary[i] = UnityEngine.Random.Range(min, max);
			bool done = false;
			while (!done)
			{
				bool dup = false;
				for (int j = 0; j < i; j++)
				{
					if (idary[i] == idary[j])
					{
						dup = true;
						break;
					}
				}
				if (dup)
				{
					idary[i] = UnityEngine.Random.Range(min, max);
				}
				else
				{
					done = true;
				}
			}
		}
		cid = 0;
	}

	public virtual void NewTrack()
	{
		Transform track = (Transform)UnityEngine.Object.Instantiate(pists[tra[tid]]);
		track.parent = this.transform;
		track.active = true;
		track.name = "track" + tid;
		// Types 0 and 2 advance xpos by 1598, and types 1 and 3 by 1596. Type 2 first steps back
		// 2, so its net advance is also 1596. For example, three type-0 pieces land at x 0, 1598
		// and 3196.
		if (tra[tid] == 0)
		{
			track.localPosition = new Vector3(xpos, 0, -27f);
			xpos += 1598;
		}
		else if (tra[tid] == 1)
		{
			track.localPosition = new Vector3(xpos, -60.1f, -4.4f);
			xpos += 1596;
			track.localRotation = Quaternion.identity;
			Quaternion localRotation = track.localRotation;
			localRotation.eulerAngles = new Vector3(0, 0, 0.02f);
			track.localRotation = localRotation;
		}
		else if (tra[tid] == 2)
		{
			xpos -= 2;
			track.localPosition = new Vector3(xpos, -27f, 4.4f);
			xpos += 1598;
		}
		else if (tra[tid] == 3)
		{
			track.localPosition = new Vector3(xpos, -60.1f, 22.4f);
			xpos += 1596;
			track.localRotation = Quaternion.identity;
			Quaternion localRotation2 = track.localRotation;
			localRotation2.eulerAngles = new Vector3(0, 0, 0.02f);
			track.localRotation = localRotation2;
		}
		tid++;
		if (tid == tra.Length)
		{
			tid = 0;
		}
	}

	public virtual void NewBlock()
	{
		Transform block = (Transform)UnityEngine.Object.Instantiate(blcks[idary[cid]]);
		block.parent = this.transform;
		block.name = "broo" + bid;
		block.active = true;
		block.localPosition = new Vector3(bpos, 0, -4);
		bpos += 3200;
		// The bonus goes on blocks 6, 9, 12 and so on, tested before bid is incremented.
		if (bid > 3 && bid % 3 == 0)
		{
			block.gameObject.AddComponent("SetBonus");
		}
		bid++;
		cid++;
		SetMode();
	}

	private void SetMode()
	{
		if (bid == 4)
		{
			Camera.mainCamera.transform.parent.SendMessage("CoSpeed", 9);
		}
		else if (bid == 8)
		{
			Camera.mainCamera.transform.parent.SendMessage("CoSpeed", 10);
		}
		else if (bid == 12)
		{
			Camera.mainCamera.transform.parent.SendMessage("CoSpeed", 11);
		}
		else if (bid == 16)
		{
			moddy = 1;
			SetArray();
		}
		else if (bid == 24)
		{
			Camera.mainCamera.transform.parent.SendMessage("CoSpeed", 12);
		}
		else if (bid == 32)
		{
			moddy = 2;
			SetArray();
		}
		else if (bid == 80)
		{
			Camera.mainCamera.transform.parent.SendMessage("CoSpeed", 13);
		}
		else if (bid == 128)
		{
			Camera.mainCamera.transform.parent.SendMessage("CoSpeed", 14);
		}
		else if (bid == 160)
		{
			Camera.mainCamera.transform.parent.SendMessage("CoSpeed", 16);
		}
		// At bid 16 and 32, SetArray already reset cid to 0. Otherwise the list is redrawn once
		// all bcnt ids are used.
		if (cid == bcnt)
		{
			SetArray();
		}
	}

	public virtual void ClearRoad()
	{
		// With two blocks alive, bid - 2 names the older one. For example, with broo0 and broo1,
		// broo0 is removed and broo2 added.
		UnityEngine.Object.Destroy(transform.Find("broo" + (bid - 2)).gameObject);
		NewBlock();
	}

	private void CreaTuts()
	{
		moddy = 0;
		bid = 0;
		GameObject block = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("blocks/tut0"));
		block.transform.parent = transform;
		block.name = "broo" + bid;
		bid++;
		block.transform.localPosition = new Vector3(bpos, 0, -4);
		bpos += 3200;
		block = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("blocks/tut1"));
		block.transform.parent = transform;
		block.name = "broo" + bid;
		bid++;
		block.transform.localPosition = new Vector3(bpos, 0, -4);
		bpos += 3200;
		SetArray();
	}

	public virtual void Main()
	{
	}
}
