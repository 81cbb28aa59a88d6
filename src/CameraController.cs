using System;
using UnityEngine;

[Serializable]
public class CameraController : MonoBehaviour {
	[NonSerialized]
	public static int isMagnet;
}
