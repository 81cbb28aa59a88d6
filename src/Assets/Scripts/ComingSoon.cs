/*
 * Shows a question mark on this object's TextMesh at start.
 */
using UnityEngine;

public class ComingSoon : MonoBehaviour
{
	void Start ()
	{
		TextMesh textMesh = (TextMesh) GetComponent (typeof(TextMesh));
		textMesh.text = "?";
	}
}
