/*
 * Builds the road as a ring of sections under this object, each a prefab turned 30 degrees further
 * about local z and named boc plus a running number. Start places two sections, or two fixed
 * tutorial blocks when the saved tuto flag is 0. ClearRoad then swaps the oldest for a new one, so
 * two stay alive. Prefabs come from a shuffled list for the current mode, and the running number
 * drives speed changes, mode switches, bonuses and ramps.
 */
using System;
using UnityEngine;

[Serializable]
public class CreateSecs : MonoBehaviour
{
	public GameObject[] s1;

	public virtual void Start()
	{
		if (PlayerPrefs.GetInt("tuto") == 0)
		{
			CreaTuts();
			return;
		}
		moddy = 0;
		ex = -15;
		bid = 0;
		SetArray();
		CreaSec();
		CreaSec();
	}

	public virtual void TakedCrea()
	{
		transform.parent.SendMessage("CreateBlock");
		Destroy(gameObject);
	}

	public virtual void SetParameters(int angle)
	{
		transform.localRotation = Quaternion.identity;
		Vector3 eulerAngles = new Vector3(angle, 180f, 180f);
		Quaternion quaternion = transform.localRotation;
		quaternion.eulerAngles = eulerAngles;
		transform.localRotation = quaternion;
	}

	public virtual void CreaSec()
	{
		// cid indexes the shuffled list; SetMode refills it as soon as every entry is used.
		GameObject block = (GameObject)Instantiate(s1[idary[cid]]);
		block.transform.parent = transform;
		block.transform.name = "boc" + bid;
		bid++;
		cid++;
		block.transform.localPosition = new Vector3(0f, 0f, 0f);
		block.transform.localRotation = Quaternion.identity;
		Vector3 eulerAngles = new Vector3(0f, 0f, ex);
		Quaternion quaternion = block.transform.localRotation;
		quaternion.eulerAngles = eulerAngles;
		block.transform.localRotation = quaternion;
		// Angles run -15, -45, -75 and so on, twelve sections per turn.
		ex -= 30;
		// bid is already incremented here: bonuses go on bid 4, 6, 8 and so on, ramps on 48, 64
		// and every further sixteenth.
		if (bid > 2 && bid % 2 == 0)
		{
			block.AddComponent("SetBonus");
		}
		if (bid > 40 && bid % 16 == 0)
		{
			block.AddComponent("PutRamp");
		}
		SetMode();
	}

	private void SetMode()
	{
		// Milestones on the section count: CoSpeed steps at 7, 44, 100 and 180, and mode switches
		// at 16, 40, 46, 64, 74 and 96, each reshuffling for the new range.
		if (bid == 7)
		{
			Camera.mainCamera.transform.parent.SendMessage("CoSpeed", 1);
		}
		else if (bid == 16)
		{
			moddy = 1;
			SetArray();
		}
		else if (bid == 40)
		{
			moddy = 0;
			SetArray();
		}
		else if (bid == 44)
		{
			Camera.mainCamera.transform.parent.SendMessage("CoSpeed", 2);
		}
		else if (bid == 46)
		{
			moddy = 2;
			SetArray();
		}
		else if (bid == 64)
		{
			moddy = 0;
			SetArray();
		}
		else if (bid == 74)
		{
			moddy = 2;
			SetArray();
		}
		else if (bid == 96)
		{
			moddy = 0;
			SetArray();
		}
		else if (bid == 100)
		{
			Camera.mainCamera.transform.parent.SendMessage("CoSpeed", 3);
		}
		else if (bid == 180)
		{
			Camera.mainCamera.transform.parent.SendMessage("CoSpeed", 4);
		}
		if (cid == bcnt)
		{
			SetArray();
		}
	}

	public virtual void ClearRoad()
	{
		// With bid n the live sections are boc n-2 and boc n-1, so the older one is removed.
		string name = "boc" + (bid - 2);
		Destroy(transform.Find(name).gameObject);
		CreaSec();
	}

	private void SetArray()
	{
		int min = 0;
		int max = 0;
		// Random.Range excludes max and bcnt equals the range size, so each list is a full
		// permutation: 0-9, 18-25 or 10-17; s1 therefore needs at least 26 entries.
		if (moddy == 0)
		{
			min = 0;
			max = 10;
			bcnt = 10;
		}
		else if (moddy == 1)
		{
			min = 18;
			max = 26;
			bcnt = 8;
		}
		else if (moddy == 2)
		{
			min = 10;
			max = 18;
			bcnt = 8;
		}
		idary = new int[bcnt];
		int i = 0;
		for (i = 0; i < bcnt; i++)
		{
			idary[i] = -1;
		}
		i = 0;
		for (; i < bcnt; i++)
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

	private void CreaTuts()
	{
		moddy = 0;
		ex = -15;
		bid = 0;
		// Tutorial blocks come from Resources, not s1, but keep the naming and spacing; SetArray
		// readies mode 0 for the sections ClearRoad adds later.
		GameObject block = (GameObject)Instantiate(Resources.Load("blocks/tut1"));
		block.transform.parent = transform;
		block.transform.name = "boc" + bid;
		bid++;
		block.transform.localPosition = new Vector3(0f, 0f, 0f);
		block.transform.localRotation = Quaternion.identity;
		Vector3 eulerAngles = new Vector3(0f, 0f, ex);
		Quaternion quaternion = block.transform.localRotation;
		quaternion.eulerAngles = eulerAngles;
		block.transform.localRotation = quaternion;
		ex -= 30;
		block = (GameObject)Instantiate(Resources.Load("blocks/tut2"));
		block.transform.parent = transform;
		block.transform.name = "boc" + bid;
		bid++;
		block.transform.localPosition = new Vector3(0f, 0f, 0f);
		block.transform.localRotation = Quaternion.identity;
		eulerAngles = new Vector3(0f, 0f, ex);
		quaternion = block.transform.localRotation;
		quaternion.eulerAngles = eulerAngles;
		block.transform.localRotation = quaternion;
		ex -= 30;
		SetArray();
	}

	private int ex;
	private int bid;
	private int cid;
	private int moddy;
	private int bcnt;
	private int[] idary;
}
