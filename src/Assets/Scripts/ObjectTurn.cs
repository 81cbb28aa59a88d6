/*
 * Spins the object continuously from a random starting angle, and destroys it once it falls behind
 * the main camera in z, unless it is named gold, x2 or gx2.
 */
using UnityEngine;

[System.Serializable]
public class ObjectTurn : MonoBehaviour 
{
	public virtual void Start () 
	{
		// The integer overload excludes the upper bound, so the start offset is 0 to 59 degrees.
		int r = Random.Range(0, 60);
		transform.Rotate(Vector3.back * r);
	}
	
	// Update is called once per frame
	public virtual void Update () 
	{
		// Scaling by deltaTime makes this 200 degrees per second at any frame rate.
		transform.Rotate(Vector3.back * Time.deltaTime * 200);

		if(transform.position.z < Camera.mainCamera.transform.position.z && 
		   transform.name.Equals("gold") == false   && 
		   transform.name.Equals("x2") == false     && 
		   transform.name.Equals("gx2") == false)
			Destroy(gameObject);
	}
}
