/*
 * Puts the object in one of three lanes at start. Random.Range with integer bounds returns 0, 1 or
 * 2, which map to a local x of 0, -13 or 13, and y and z stay unchanged.
 */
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
			Vector3 localPosition = transform.localPosition;
			localPosition.x = 0;
			transform.localPosition = localPosition;
		}
		else if (lane == 1)
		{
			Vector3 localPosition2 = transform.localPosition;
			localPosition2.x = -13;
			transform.localPosition = localPosition2;
		}
		else if (lane == 2)
		{
			Vector3 localPosition3 = transform.localPosition;
			localPosition3.x = 13;
			transform.localPosition = localPosition3;
		}
	}
}
