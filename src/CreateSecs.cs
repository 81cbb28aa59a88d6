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

	public virtual void SetParameters(int bid)
	{
		transform.localRotation = Quaternion.identity;
		Vector3 eulerAngles = new Vector3(bid, 180f, 180f);
		Quaternion quaternion = transform.localRotation;
		Vector3 vector = eulerAngles;
		quaternion.eulerAngles = vector;
		Quaternion quaternion2 = quaternion;
		transform.localRotation = quaternion2;
	}

	public virtual void CreaSec()
	{
		GameObject gameObject = (GameObject)Instantiate(s1[idary[cid]]);
		gameObject.transform.parent = transform;
		gameObject.transform.name = "boc" + bid;
		bid++;
		cid++;
		gameObject.transform.localPosition = new Vector3(0f, 0f, 0f);
		gameObject.transform.localRotation = Quaternion.identity;
		Vector3 eulerAngles = new Vector3(0f, 0f, ex);
		Quaternion quaternion = gameObject.transform.localRotation;
		Vector3 vector = eulerAngles;
		quaternion.eulerAngles = vector;
		Quaternion quaternion2 = quaternion;
		gameObject.transform.localRotation = quaternion2;
		ex -= 30;
		if (bid > 2 && bid % 2 == 0)
		{
			gameObject.AddComponent("SetBonus");
		}
		if (bid > 40 && bid % 16 == 0)
		{
			gameObject.AddComponent("PutRamp");
		}
		SetMode();
	}

	private void SetMode()
	{
		int num = bid;
		if (num == 7)
		{
			Camera.mainCamera.transform.parent.SendMessage("CoSpeed", 1);
		}
		else if (num == 16)
		{
			moddy = 1;
			SetArray();
		}
		else if (num == 40)
		{
			moddy = 0;
			SetArray();
		}
		else if (num == 44)
		{
			Camera.mainCamera.transform.parent.SendMessage("CoSpeed", 2);
		}
		else if (num == 46)
		{
			moddy = 2;
			SetArray();
		}
		else if (num == 64)
		{
			moddy = 0;
			SetArray();
		}
		else if (num == 74)
		{
			moddy = 2;
			SetArray();
		}
		else if (num == 96)
		{
			moddy = 0;
			SetArray();
		}
		else if (num == 100)
		{
			Camera.mainCamera.transform.parent.SendMessage("CoSpeed", 3);
		}
		else if (num == 180)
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
		string name = "boc" + (bid - 2);
		Destroy(transform.Find(name).gameObject);
		CreaSec();
	}

	private void SetArray()
	{
		int num = 0;
		int num2 = 0;
		int num3 = moddy;
		if (num3 == 0)
		{
			num = 0;
			num2 = 10;
			bcnt = 10;
		}
		else if (num3 == 1)
		{
			num = 18;
			num2 = 26;
			bcnt = 8;
		}
		else if (num3 == 2)
		{
			num = 10;
			num2 = 18;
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

	private void CreaTuts()
	{
		moddy = 0;
		ex = -15;
		bid = 0;
		GameObject gameObject = (GameObject)Instantiate(Resources.Load("blocks/tut1"));
		gameObject.transform.parent = transform;
		gameObject.transform.name = "boc" + bid;
		bid++;
		gameObject.transform.localPosition = new Vector3(0f, 0f, 0f);
		gameObject.transform.localRotation = Quaternion.identity;
		Vector3 eulerAngles = new Vector3(0f, 0f, ex);
		Quaternion quaternion = gameObject.transform.localRotation;
		quaternion.eulerAngles = eulerAngles;
		gameObject.transform.localRotation = quaternion;
		ex -= 30;
		gameObject = (GameObject)Instantiate(Resources.Load("blocks/tut2"));
		gameObject.transform.parent = transform;
		gameObject.transform.name = "boc" + bid;
		bid++;
		gameObject.transform.localPosition = new Vector3(0f, 0f, 0f);
		gameObject.transform.localRotation = Quaternion.identity;
		eulerAngles = new Vector3(0f, 0f, ex);
		quaternion = gameObject.transform.localRotation;
		quaternion.eulerAngles = eulerAngles;
		gameObject.transform.localRotation = quaternion;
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
