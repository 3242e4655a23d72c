// Plain stand-ins for the ad services: the interstitial handler, whose preloaded ad is available until
// shown, and the rewarded video handler, whose video counts as watched.
using System;
using UnityEngine;

public class HeyzapHandler
{
	public static readonly HeyzapHandler Instance = new HeyzapHandler();
	bool preloaded;

	public void PreloadInterstitialAd()
	{
		preloaded = true;
	}

	public bool IsInterstitialAvailable()
	{
		return preloaded;
	}

	public void ShowInterstitialAd()
	{
		preloaded = false;
		Debug.Log("Interstitial ad shown");
	}
}

namespace WelbeVel
{
	public class VideoAdHandler : Singleton<VideoAdHandler>
	{
		public void ShowAdvertisement(Action onWatched)
		{
			Debug.Log("Rewarded video watched");
			onWatched();
		}
	}
}
