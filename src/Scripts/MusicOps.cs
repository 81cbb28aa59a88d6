/*
 * Keeps the attached audio in step with the Music preference, where 1 means off, by polling it
 * every frame and calling Play or Stop only when it changes.
 */
using System;
using UnityEngine;

[Serializable]
public class MusicOps : MonoBehaviour
{
    private int mx;

    public virtual void Awake()
    {
        mx = PlayerPrefs.GetInt("Music");
        if (mx == 1) audio.Stop();
    }

    public virtual void Update()
    {
        if (mx == 1 && PlayerPrefs.GetInt("Music") == 0)
        {
            audio.Play();
            mx = 0;
        }
        else
        if (mx == 0 && PlayerPrefs.GetInt("Music") == 1)
        {
            audio.Stop();
            mx = 1;
        }
    }
}
