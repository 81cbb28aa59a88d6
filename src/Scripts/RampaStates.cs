/*
 * Destroys its game object on Start half the time, because integer Random.Range(0, 2) returns only
 * 0 or 1.
 */
using UnityEngine;

[System.Serializable]
public class RampaStates : MonoBehaviour
{
    public void Start()
    {
        if (Random.Range(0, 2) == 1)
            Object.Destroy(gameObject);
    }
}
