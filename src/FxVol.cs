/*
 * Mutes the attached audio source when the saved Fx preference equals 1.
 */
using System;
using UnityEngine;

[System.Serializable]
public class FxVol : MonoBehaviour
{
	public virtual void Awake()
	{
		if (PlayerPrefs.GetInt("Fx") == 1)
		{
			audio.volume = 0f;
		}
	}
}
