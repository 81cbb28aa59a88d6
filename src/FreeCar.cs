/*
 * Drives a car along its parent's local z axis, starting at one end in a random direction. When it
 * passes z = -240 or z = 160, it asks the parent for a replacement through CreaCar and then
 * destroys itself.
 */
using System;
using UnityEngine;

[Serializable]
public class FreeCar : MonoBehaviour
{
	private float speed;

	public virtual void Start()
	{
		SetCarPos();
	}

	public virtual void Update()
	{
		float num = transform.localPosition.z + speed;
		Vector3 vector = transform.localPosition;
		vector.z = num;
		transform.localPosition = vector;
		// Cars start exactly on a bound, but the first step moves them inward, e.g. 160 + (-0.7) =
		// 159.3, so they are not removed at once.
		if (!(transform.localPosition.z < -240f) && !(transform.localPosition.z > 160f))
		{
			return;
		}
		transform.parent.SendMessage("CreaCar");
		UnityEngine.Object.Destroy(gameObject);
	}

	private void SetCarPos()
	{
		int dir = UnityEngine.Random.Range(0, 2);
		// Range(6, 10) yields 6 to 9, so each frame moves the car 0.6 to 0.9 units.
		int spd = UnityEngine.Random.Range(6, 10);
		switch (dir)
		{
		case 0:
		{
			transform.localPosition = new Vector3(8, -17.8f, 160);
			transform.localRotation = Quaternion.identity;
			Vector3 vector = new Vector3(0, 270, 0);
			Quaternion localRotation = transform.localRotation;
			localRotation.eulerAngles = vector;
			transform.localRotation = localRotation;
			speed = -0.1f * (float)spd;
			break;
		}
		case 1:
		{
			transform.localPosition = new Vector3(8, -17.8f, -240);
			transform.localRotation = Quaternion.identity;
			Vector3 vector2 = new Vector3(0, 90, 0);
			Quaternion localRotation2 = transform.localRotation;
			localRotation2.eulerAngles = vector2;
			transform.localRotation = localRotation2;
			speed = 0.1f * (float)spd;
			break;
		}
		}
	}

	public virtual void Main()
	{
	}
}
