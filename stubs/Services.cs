// Stand-ins for the game's outside services: the ad network, the StartApp SDK and the share sheet.
// None of them is reachable here; each logs what the game asks of it and shows nothing.
using UnityEngine;

public class AdsManager
{
	static readonly AdsManager instance = new AdsManager();

	public static AdsManager Instance { get { return instance; } }

	public void ShowBannerAtBottom() { Debug.Log("ads: banner at bottom asked for, none shown"); }
	public void HideBanner() { Debug.Log("ads: banner hidden"); }
	public void ShowUnityAdmob() { Debug.Log("ads: interstitial asked for, none shown"); }
}

namespace StartApp
{
	public static class StartAppWrapper
	{
		public static void loadAd() { Debug.Log("StartApp: ad load asked for, none loaded"); }

		// No ad is shown on back, so the caller goes on to quit.
		public static bool onBackPressed(string gameObjectName)
		{
			Debug.Log("StartApp: back pressed on " + gameObjectName + ", no ad shown");
			return false;
		}
	}
}

public static class SocialNetworks
{
	// There is no share sheet here: what would be shared is logged.
	public static void ShareURL(string title, string url) { Debug.Log("share: " + title + " " + url); }
}
