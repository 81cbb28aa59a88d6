// Stand-in for the ads plugins the game calls (HeyZap rewarded video, AdMob interstitial): no ad network can be
// reached here. A rewarded video completes at once and rewards its own object; the interstitial shows nothing.
using UnityEngine;

public class HeeeyZapMain : MonoBehaviour
{
	// Userface answers SetHeeyFreePizza, ContinueScreen SetHeeyFree: whichever the object has is rewarded.
	public void ShowHeyzap()
	{
		Debug.Log("HeyZap: rewarded video completed");
		Engine.Send(gameObject, "SetHeeyFreePizza", null, false, false);
		Engine.Send(gameObject, "SetHeeyFree", null, false, false);
	}

	public void SuccessAdmob()
	{
		Debug.Log("AdMob: interstitial (not shown here)");
	}
}
