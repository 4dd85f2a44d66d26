// Stand-in for the ad service and store page: it shows nothing, it only says what it would show.
using UnityEngine;

public static class TsAdsManager
{
	public static void ShowChartboost() { Debug.Log("TsAdsManager: would show a Chartboost interstitial"); }
	public static void ShowUnityAd() { Debug.Log("TsAdsManager: would show a Unity video ad"); }
	public static void RateUs() { Debug.Log("TsAdsManager: would open the store page to rate the game"); }
}
