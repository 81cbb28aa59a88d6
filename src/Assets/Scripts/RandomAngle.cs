/*
 * Declares a component whose Start method has no effect.
 */
using UnityEngine;

[System.Serializable]
public class RandomAngle : MonoBehaviour
{
    public void Start()
    {
    }
}
