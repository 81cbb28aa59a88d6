/*
 * Any trigger contact destroys the grandparent object and everything beneath it.
 */
using System;
using UnityEngine;

[Serializable]
public class ObjCread : MonoBehaviour
{
    public virtual void OnTriggerEnter(Collider other)
    {
        Destroy(transform.parent.parent.gameObject);
    }
}
