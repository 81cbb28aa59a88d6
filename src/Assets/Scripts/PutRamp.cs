/*
 * On Awake, loads the ramp prefab from Resources, parents it to this object at the local origin,
 * then tilts it slightly about z.
 */
using UnityEngine;

[System.Serializable]
public class PutRamp : MonoBehaviour
{
    public void Awake()
    {
        var ramp = (GameObject)Object.Instantiate(Resources.Load("objects/ramp"));
        ramp.transform.parent = transform;
        ramp.transform.localPosition = new Vector3(0, 0, 0);
        ramp.transform.localRotation = Quaternion.identity;
        Vector3 euler = new Vector3(0, 0, -1.6f);
        // localRotation returns a copy, so the edited quaternion must be assigned back for the
        // -1.6 degree tilt to apply.
        Quaternion quaternion = ramp.transform.localRotation;
        quaternion.eulerAngles = euler;
        ramp.transform.localRotation = quaternion;
    }
}
