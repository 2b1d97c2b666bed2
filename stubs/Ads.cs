// Stand-in for the ad services (AdsManager, AdBuddiz, Unity Ads): no ad is fetched or shown;
// each ad shown or hidden prints one line starting "ad".
using System;

public static class AdsManager
{
	public static void ShowAdmobInterstitial() { Console.WriteLine("ad admob interstitial"); }
	public static void ShowHeyzapInterstitial() { Console.WriteLine("ad heyzap interstitial"); }
	public static void ShowLeadboltInterstial() { Console.WriteLine("ad leadbolt interstitial"); }
	public static void ShowBanner() { Console.WriteLine("ad banner shown"); }
	public static void HideBanner() { Console.WriteLine("ad banner hidden"); }
}

public static class AdBuddizBinding
{
	public enum ABLogLevel { Info, Error, Silent }

	static bool cached;

	public static void SetLogLevel(ABLogLevel level) { }
	public static void SetAndroidPublisherKey(string publisherKey) { }
	public static void CacheAds() { cached = true; }
	/// <summary>True once ads are cached.</summary>
	public static bool IsReadyToShowAd() { return cached; }
	public static void ShowAd() { Console.WriteLine("ad adbuddiz interstitial"); }
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static bool initialized;

		public static void Initialize(string appId, bool testMode) { initialized = true; }
		/// <summary>True once initialised.</summary>
		public static bool isReady() { return initialized; }
		public static void Show() { Console.WriteLine("ad unity video"); }
	}
}
