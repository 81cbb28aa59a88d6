/*
 * After CharRise, moves up 32 units per second until local y reaches 12, then messages child
 * "character".
 */
using UnityEngine;

[System.Serializable]
public class UpCharRise : MonoBehaviour
{
private bool isRise = false;

public void Update()
{
if (isRise)
{
	if (transform.localPosition.y < 12) transform.Translate(Vector3.up *Time.deltaTime*32);
	else {transform.Find("character").SendMessage("SetChAnim",9); }
}
}

public void CharRise() { isRise = true; }
}
