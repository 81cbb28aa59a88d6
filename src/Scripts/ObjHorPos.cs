using System;
using UnityEngine;

[Serializable]
public class ObjHorPos : MonoBehaviour
{
    public virtual void Start()
    {
        int sh1 = UnityEngine.Random.Range(0, 3);
        if (sh1 == 0)
        {
            Vector3 pos = transform.localPosition;
            pos.x = 0;
            transform.localPosition = pos;
        }
        else
        if (sh1 == 1)
        {
            Vector3 pos = transform.localPosition;
            pos.x = -13.5f;
            transform.localPosition = pos;
        }
        else
        if (sh1 == 2)
        {
            Vector3 pos = transform.localPosition;
            pos.x = 13.5f;
            transform.localPosition = pos;
        }
    }
}
