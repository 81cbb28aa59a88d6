/*
 * Recycles an object along z. It starts at z 1200, and each time the main camera's parent passes
 * it, it jumps 1200 further ahead.
 */
using System;
using UnityEngine;

[Serializable]
public class BoxCome : MonoBehaviour
{

	private GameObject controller;

	public virtual void Start ()
	{
		controller = UnityEngine.Camera.mainCamera.transform.parent.gameObject;
		Vector3 pos = transform.position;
		pos.z = 1200;
		transform.position = pos;
	}

	public virtual void Update ()
	{
		if (transform.position.z<controller.transform.position.z) {
			Vector3 pos = transform.position;
			pos.z = transform.position.z + 1200;
			transform.position = pos;
		}
	}

}
