using UnityEngine;

public class ComingSoon : MonoBehaviour
{
	void Start ()
	{
		TextMesh uriPattern = (TextMesh) GetComponent (typeof(TextMesh));
		uriPattern.text = "?";
	}
}
