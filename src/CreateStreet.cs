/*
 * Builds a roadside scene under this object: one randomly chosen car and one backdrop prefab
 * picked by the saved "scoud" preference. A car calls CreaCar on its parent through SendMessage as
 * it leaves, so each departing car is replaced by a new one.
 */
using System;
using UnityEngine;

[Serializable]
public class CreateStreet : MonoBehaviour
{
	public GameObject[] cars;

	public virtual void Start()
	{
		CreaCar();
		CreaCses();
	}

	public virtual void CreaCar()
	{
		// Random.Range with int bounds excludes the upper one, so only cars[0] or cars[1] is ever
		// picked.
		GameObject obj = (GameObject)UnityEngine.Object.Instantiate(cars[UnityEngine.Random.Range(0, 2)]);
		obj.active = true;
		obj.transform.parent = transform;
	}

	public virtual void CreaCses()
	{
		int scoud = PlayerPrefs.GetInt("scoud");
		// Values 0 to 3 get the placement set below, while any other value keeps the transform it
		// has after parenting.
		GameObject obj = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("cses/Ces" + scoud));
		obj.transform.parent = transform;
		if (scoud == 0)
		{
			obj.transform.localPosition = new Vector3(30, -17, -42);
			obj.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
		}
		else if (scoud == 1)
		{
			obj.transform.localPosition = new Vector3(30, -17, -40);
			obj.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
		}
		else if (scoud == 2)
		{
			obj.transform.localPosition = new Vector3(30, -17, -40);
			obj.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
		}
		else if (scoud == 3)
		{
			obj.transform.localPosition = new Vector3(30, -17, -40);
			obj.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
		}
		obj.transform.localRotation = Quaternion.identity;
		Vector3 vector = new Vector3(0, 160, 0);
		Quaternion localRotation = obj.transform.localRotation;
		localRotation.eulerAngles = vector;
		obj.transform.localRotation = localRotation;
	}

	public virtual void Main()
	{
	}
}
