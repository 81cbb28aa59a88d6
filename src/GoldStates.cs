using System;
using UnityEngine;

[System.Serializable]
public class GoldStates : MonoBehaviour
{
	private int state;

	private int ax;

	private int speed;

	private int time;

	private Transform cern;

	public virtual void Start()
	{
		ax = UnityEngine.Random.Range(0, 60);
		transform.localRotation = Quaternion.identity;
		Vector3 eulerAngles = new Vector3(0, ax, 0);
		Quaternion localRotation = transform.localRotation;
		Vector3 value;
		localRotation.eulerAngles = value = eulerAngles;
		Quaternion value2;
		transform.localRotation = value2 = localRotation;
		time = (int)(UnityEngine.Mathf.Round(Time.timeSinceLevelLoad) + 2);
		cern = UnityEngine.Camera.main.transform.parent.Find("driver").transform.Find("mac");
	}

	public virtual void Update()
	{
		if (!((float)time <= UnityEngine.Mathf.Round(Time.timeSinceLevelLoad)))
		{
			return;
		}
		ax += 5;
		float distance;
		Vector3 eulerAngles = new Vector3(0, ax, 0);
		Quaternion localRotation = transform.localRotation;
		Vector3 value;
		localRotation.eulerAngles = value = eulerAngles;
		Quaternion value2;
		transform.localRotation = value2 = localRotation;
		if (CameraController.isMagnet == 1)
		{
			if (state == 0)
			{
				state = 1;
			}
		}
		else
		{
			state = 0;
		}
		if (state == 1)
		{
			distance = Vector3.Distance(transform.position, cern.position);
			if (!((double)distance >= 160.0))
			{
				state = 2;
			}
		}
		else if (state == 2)
		{
			speed += 2;
			transform.position = Vector3.MoveTowards(transform.position, cern.position, (float)speed);
		}
	}
}
