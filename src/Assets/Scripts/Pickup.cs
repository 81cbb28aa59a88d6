/*
 * Destroys its game object a fixed number of frames after Start; from 40, the 41st Update removes
 * it.
 */
using UnityEngine;

[System.Serializable]
public class Pickup : MonoBehaviour
{
    int dtime;

    public void Start() => dtime = 40;

    public void Update()
    {
        if (dtime > 0)
            dtime--;
        else
            Object.Destroy(gameObject);
    }
}
