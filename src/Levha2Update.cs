using System;
using UnityEngine;

[System.Serializable]
public class Levha2Update : MonoBehaviour
{
	public virtual void Start()
	{
		int lane = UnityEngine.Random.Range(0, 3);
		if (lane == 0)
		{
			int posX = 0;
			Vector3 localPosition = transform.localPosition;
			float x = localPosition.x = posX;
			Vector3 value;
			transform.localPosition = value = localPosition;
		}
		else if (lane == 1)
		{
			int posX = -13;
			Vector3 localPosition2 = transform.localPosition;
			float x2 = localPosition2.x = posX;
			Vector3 value2;
			transform.localPosition = value2 = localPosition2;
		}
		else if (lane == 2)
		{
			int posX = 13;
			Vector3 localPosition3 = transform.localPosition;
			float x3 = localPosition3.x = posX;
			Vector3 value3;
			transform.localPosition = value3 = localPosition3;
		}
	}
}
