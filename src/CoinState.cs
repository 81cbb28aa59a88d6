/*
 * Plays pickup sounds and reports collected items to the object in para. OnTriggerEnter destroys
 * each tagged pickup, plays the shared boso sound for non-gold items or arms the coin chime for
 * gold, and sends an item id through Takeid. Update drives the chime: gold resets cotime, and
 * while cotime stays at 16 or below, each time coso falls silent the next clip in a numbered
 * series plays.
 */
using System;
using UnityEngine;

[Serializable]
public class CoinState : MonoBehaviour
{
	private GameObject coso;

	private GameObject boso;

	public Transform para;

	private int coid;

	private int cotime;

	private int cobid;

	public CoinState()
	{
		cotime = 0;
		coid = 0;
		cobid = 0;
	}

	public virtual void Update()
	{
		// cotime counts frames since the last gold pickup; past 16 the series resets and no new
		// clip starts.
		cotime++;
		if (cotime > 16)
		{
			coid = 0;
			cobid = 0;
		}
		else if (cobid == 1 && !coso.audio.isPlaying)
		{
			coso.audio.clip = (AudioClip)Resources.Load("coso/coben");
			coso.audio.Play();
			cobid = 2;
		}
		else if (!coso.audio.isPlaying)
		{
			coid++;
			// Once coid reaches 16 no further clip plays until the reset.
			if (coid < 16)
			{
				coso.audio.clip = (AudioClip)Resources.Load("coso/co" + coid);
				coso.audio.Play();
			}
		}
	}

	public virtual void Awake()
	{
		// Starting at 32 keeps Update in the reset branch until the first gold pickup, so nothing
		// plays on load.
		cotime = 32;
		coso = (GameObject)Instantiate(Resources.Load("Sounds/coso"));
		boso = (GameObject)Instantiate(Resources.Load("Sounds/boso"));
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag.Equals("gold"))
		{
			cotime = 0;
			// Only gold above y -100 arms the opening clip, and only once per series, since cobid
			// must still be 0.
			if (!(other.transform.localPosition.y <= -100f) && cobid == 0)
				cobid = 1;
			UnityEngine.Object.Destroy(other.gameObject);
			if (transform.active)
				para.SendMessage("Takeid", 1);
		}
		else if (other.tag.Equals("mag"))
		{
			boso.audio.Play();
			UnityEngine.Object.Destroy(other.gameObject);
			para.SendMessage("Takeid", 2);
		}
		else if (other.tag.Equals("x2"))
		{
			boso.audio.Play();
			UnityEngine.Object.Destroy(other.gameObject);
			para.SendMessage("Takeid", 3);
		}
		else if (other.tag.Equals("gx2"))
		{
			boso.audio.Play();
			UnityEngine.Object.Destroy(other.gameObject);
			para.SendMessage("Takeid", 4);
		}
		else if (other.tag.Equals("pizza"))
		{
			boso.audio.Play();
			UnityEngine.Object.Destroy(other.gameObject);
			para.SendMessage("Takeid", 5);
		}
		else if (other.tag.Equals("shi"))
		{
			boso.audio.Play();
			UnityEngine.Object.Destroy(other.gameObject);
			para.SendMessage("Takeid", 6);
		}
		else if (other.tag.Equals("time"))
		{
			boso.audio.Play();
			UnityEngine.Object.Destroy(other.gameObject);
			para.SendMessage("Takeid", 7);
		}
		else
		{
			if (!other.tag.Equals("word"))
				return;
			boso.audio.Play();
			UnityEngine.Object.Destroy(other.gameObject);
			para.SendMessage("Takeid", 9);
		}
	}

	public virtual void Main()
	{
	}
}
