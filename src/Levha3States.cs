/*
 * Stores the main camera's parent object at start; the per-frame update does nothing.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Levha3States : MonoBehaviour
{
	private GameObject controller;

	public virtual void Start()
	{
		// Needs a main camera whose transform has a parent, otherwise this line throws.
		controller = UnityEngine.Camera.mainCamera.transform.parent.gameObject;
	}

	public virtual void Update()
	{
	}
}
