/*
 * Sets the attached TextMesh to a localized "Tap To Play" label chosen by the saved "lan"
 * preference.
 */
using System;
using UnityEngine;

[Serializable]
public class Taptoplay : MonoBehaviour
{
	public virtual void Start()
	{
		TextMesh textMesh = (TextMesh)GetComponent(typeof(TextMesh));
		int lan = PlayerPrefs.GetInt("lan");
		switch (lan)
		{
		case 1:
			textMesh.text = "Oynamak Için Dokun";
			break;
		case 2:
			textMesh.text = "Tippen, Um Zu Spielen";
			break;
		case 3:
			textMesh.text = "Toque Para Jugar";
			break;
		case 4:
			textMesh.text = "Toccare Per Riprodurre";
			break;
		case 5:
			textMesh.text = "нажмите, чтобы играть";
			break;
		case 6:
			textMesh.text = "轻点打";
			break;
		case 7:
			textMesh.text = "プレイするをタップ";
			break;
		case 8:
			textMesh.text = "재생 탭";
			break;
		// Values outside 1 to 8, including an unset preference read as 0, fall back to the English
		// label.
		default:
			textMesh.text = "Tap To Play";
			break;
		}
	}

	public virtual void Main()
	{
	}
}
