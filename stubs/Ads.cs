// Stand-ins for the ad SDKs that src/ calls, AdMob (admob), AppLovin, StartApp and Unity Ads
// (UnityEngine.Advertisements), which can't run or be had here. No network: each keeps its own
// state, and each ad it shows or loads is written to Engine.Log.
using System.Collections.Generic;
using UnityEngine;

namespace admob
{
	public class AdSize
	{
		public AdSize(int width, int height) { }
	}

	public static class AdPosition
	{
		public const int TOP_RIGHT = 3;
		public const int BOTTOM_CENTER = 5;
	}

	public class Admob
	{
		internal static Admob instance;
		readonly HashSet<string> banners = new HashSet<string>();
		bool interstitial;

		public static Admob Instance()
		{
			return instance ?? (instance = new Admob());
		}

		public void showNativeBannerRelative(AdSize size, int position, int offset, string unitId, string name)
		{
			banners.Add(name);
			Engine.Log.Add("AdMob banner " + name + " shown");
		}

		public void removeNativeBanner(string name)
		{
			if (banners.Remove(name))
				Engine.Log.Add("AdMob banner " + name + " removed");
		}

		public bool isInterstitialReady()
		{
			return interstitial;
		}

		public void showInterstitial()
		{
			if (interstitial)
				Engine.Log.Add("AdMob interstitial shown");
			interstitial = false;
		}

		public void loadInterstitial()
		{
			interstitial = true;
			Engine.Log.Add("AdMob interstitial loaded");
		}
	}
}

public static class AppLovin
{
	internal static bool preloaded;

	public static bool HasPreloadedInterstitial()
	{
		return preloaded;
	}

	public static void ShowInterstitial()
	{
		if (preloaded)
			Engine.Log.Add("AppLovin interstitial shown");
		preloaded = false;
	}

	public static void PreloadInterstitial()
	{
		preloaded = true;
		Engine.Log.Add("AppLovin interstitial preloaded");
	}
}

namespace StartApp
{
	public static class StartAppWrapper
	{
		internal static bool loaded;

		public static void showAd()
		{
			if (loaded)
				Engine.Log.Add("StartApp ad shown");
			loaded = false;
		}

		public static void loadAd()
		{
			loaded = true;
			Engine.Log.Add("StartApp ad loaded");
		}
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		internal static bool ready;

		/// <summary>
		/// Nothing in src/ calls this: the host does, and then an ad is ready.
		/// </summary>
		public static void Initialize(string gameId)
		{
			ready = true;
		}

		public static bool IsReady()
		{
			return ready;
		}

		public static void Show()
		{
			if (ready)
				Engine.Log.Add("Unity Ads shown");
		}
	}
}
