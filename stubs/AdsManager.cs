// Stand-in for the game's ad manager, which shows banners and interstitials through the ad
// networks' plugins. No ad service can be had here: each call logs the ad it was asked for and
// shows none.
using UnityEngine;

public class AdsManager {
	public static AdsManager Instance = new AdsManager ();

	public void showUnityAdmob () {
		Debug.Log ("Ad showUnityAdmob");
	}

	public void ShowAppLovinBannerAtTop () {
		Debug.Log ("Ad ShowAppLovinBannerAtTop");
	}

	public void showHeyzapUnityApplovin () {
		Debug.Log ("Ad showHeyzapUnityApplovin");
	}

	public void showUNityAndApplovin () {
		Debug.Log ("Ad showUNityAndApplovin");
	}

	public void showADmobUnity () {
		Debug.Log ("Ad showADmobUnity");
	}

	public void hideBanner () {
		Debug.Log ("Ad hideBanner");
	}
}
