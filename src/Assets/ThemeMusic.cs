/*
 * Spawns a single scene-persistent copy of the theme audio at quarter volume.
 */
using System;
using UnityEngine;

[Serializable]
public class ThemeMusic : MonoBehaviour {

	[NonSerialized]
	public static int theping;
	public AudioSource theme;

	public virtual void Awake () {
		// The static flag stops later instances and reloaded scenes from duplicating the music.
		if (theping==0) {
			theping = 1;
			var temp = Instantiate(theme) as AudioSource;
			temp.volume = 0.25f;
			DontDestroyOnLoad(temp);
		}
	}
}
