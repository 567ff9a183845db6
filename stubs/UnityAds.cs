// Stands in for Unity Ads (UnityEngine.Advertisements). No ad network is reached here: once initialized,
// a video is ready at once, and Show plays a blank video to its end.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public bool pause;
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		static bool initialized;

		public static bool isSupported
		{
			get { return true; }
		}

		public static bool allowPrecache { get; set; }

		public static void Initialize(string appId, bool testMode)
		{
			Debug.Log("Unity Ads: initialized " + appId);
			initialized = true;
		}

		public static bool IsReady()
		{
			return initialized;
		}

		public static void Show(string zoneId, ShowOptions options)
		{
			Debug.Log("Unity Ads: blank video played");
			options.resultCallback(ShowResult.Finished);
		}
	}
}
