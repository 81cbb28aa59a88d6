using UnityEngine;
using Xunit;

public class ServicesTests : Play
{
	[Fact]
	public void FreePizzaVideoPaysOncePerDay()
	{
		Load("MainScreen");
		Click("Get");
		Assert.Equal(6, PlayerPrefs.GetInt("pizza"));
		Assert.Equal(1, PlayerPrefs.GetInt("ufreepzz"));
		Assert.DoesNotContain("Get", Labels());
		// Reloading the main screen must not bring "Get" back or pay again, with "ufreepzz" at 1.
		Load("MainScreen");
		Assert.DoesNotContain("Get", Labels());
		Assert.Equal(6, PlayerPrefs.GetInt("pizza"));
	}

	[Fact]
	public void LeaderboardAndConnectEndInTheNotConnectedAnswer()
	{
		Load("MainScreen");
		Click("<liderboard_a>");
		Assert.Contains("Player Disconected Event received", Engine.log);
		Engine.log.Clear();
		Click("Connect");
		Assert.Contains("Player Disconected Event received", Engine.log);
		Load("MissionScene", 40);
		Click(1, 30);
		Assert.Contains("Play services: leaderboard unavailable (not connected)", Engine.log);
		Assert.DoesNotContain(Engine.log, l => l.Contains("no receiver"));
		NoErrors();
	}
}
