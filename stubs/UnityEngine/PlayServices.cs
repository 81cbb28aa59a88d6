// Stand-in for the Google Play games services plugin: no account can be reached here, so connecting answers
// with the plugin's disconnected event and the leaderboard is reported unavailable.
using UnityEngine;

public class PlayServices : MonoBehaviour
{
	public void ConnectForUs()
	{
		ConnectToPlaySertivce();
	}

	public void ConnectToPlaySertivce()
	{
		Debug.Log("Play services: no account can be reached");
		SendMessage("PlayerDisconected");
	}

	public void DisplayLb()
	{
		Debug.Log("Play services: leaderboard unavailable (not connected)");
	}
}
