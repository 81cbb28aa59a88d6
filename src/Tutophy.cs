/*
 * When a collider named "cern" enters, sends this object's name to the parent's Activite and
 * destroys itself.
 */
using System;
using UnityEngine;

[Serializable]
public class Tutophy : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.name.Equals("cern"))
		{
			transform.parent.SendMessage("Activite", name);
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
