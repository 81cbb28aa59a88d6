/*
 * Places the object in one of three lanes at random when it starts.
 */
using System;
using UnityEngine;

[Serializable]
public class ObjHorPos : MonoBehaviour
{
    public virtual void Start()
    {
        // Integer Random.Range excludes 3, so 0, 1 and 2 are equally likely: x becomes 0, -13.5 or
        // 13.5, and y and z stay as they were.
        int lane = UnityEngine.Random.Range(0, 3);
        if (lane == 0)
        {
            Vector3 pos = transform.localPosition;
            pos.x = 0;
            transform.localPosition = pos;
        }
        else
        if (lane == 1)
        {
            Vector3 pos = transform.localPosition;
            pos.x = -13.5f;
            transform.localPosition = pos;
        }
        else
        if (lane == 2)
        {
            Vector3 pos = transform.localPosition;
            pos.x = 13.5f;
            transform.localPosition = pos;
        }
    }
}
