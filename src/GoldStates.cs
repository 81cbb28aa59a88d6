/*
 * Spins a pickup around its vertical axis and, while CameraController.isMagnet is 1, pulls it
 * toward the mac transform found under the main camera's parent driver object. Start sets a random
 * yaw from 0 to 59 degrees and an activation time two seconds past the rounded level time. Once
 * that time is reached, Update adds 5 degrees of spin each frame and steps a three-state machine.
 */
using System;
using UnityEngine;

[System.Serializable]
public class GoldStates : MonoBehaviour
{
	private int state;

	private int ax;

	private int speed;

	private int time;

	private Transform mac;

	public virtual void Start()
	{
		ax = UnityEngine.Random.Range(0, 60);
		transform.localRotation = Quaternion.identity;
		Vector3 eulerAngles = new Vector3(0, ax, 0);
		Quaternion localRotation = transform.localRotation;
		localRotation.eulerAngles = eulerAngles;
		transform.localRotation = localRotation;
		time = (int)(UnityEngine.Mathf.Round(Time.timeSinceLevelLoad) + 2);
		mac = UnityEngine.Camera.main.transform.parent.Find("driver").transform.Find("mac");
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
		localRotation.eulerAngles = eulerAngles;
		transform.localRotation = localRotation;
		// State 0 idles, 1 waits for the object to come within 160 units, and 2 homes in. A magnet
		// value other than 1 returns either state to 0, and the range check runs in the same frame
		// that state becomes 1.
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
			distance = Vector3.Distance(transform.position, mac.position);
			if (!((double)distance >= 160.0))
			{
				state = 2;
			}
		}
		else if (state == 2)
		{
			// The step grows by 2 each frame, so moves are 2, 4, 6 units and so on, and after n
			// frames up to n(n+1) units are covered.
			speed += 2;
			transform.position = Vector3.MoveTowards(transform.position, mac.position, (float)speed);
		}
	}
}
