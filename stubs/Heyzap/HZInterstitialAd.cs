// Stand-in for the Heyzap ads SDK's interstitial: no ad network here, it prints the request.
using UnityEngine;

public static class HZInterstitialAd
{
	public static void show (string tag) => Debug.Log ("ad: Heyzap interstitial " + tag);
}
