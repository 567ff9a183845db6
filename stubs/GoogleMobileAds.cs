// Stands in for the Google Mobile Ads plug-in (GoogleMobileAds.Api). No ad network is reached here:
// each ad loads a blank ad at once, and says on the log what it does.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public enum AdPosition
	{
		Bottom
	}

	public enum Gender
	{
		Male
	}

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}

	public class AdRequest
	{
		public const string TestDeviceSimulator = "SIMULATOR";

		public class Builder
		{
			public Builder AddTestDevice(string deviceId)
			{
				return this;
			}

			public Builder AddKeyword(string keyword)
			{
				return this;
			}

			public Builder SetGender(Gender gender)
			{
				return this;
			}

			public Builder SetBirthday(DateTime birthday)
			{
				return this;
			}

			public Builder TagForChildDirectedTreatment(bool tagForChildDirectedTreatment)
			{
				return this;
			}

			public Builder AddExtra(string key, string value)
			{
				return this;
			}

			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	// What a banner and an interstitial share: their events and their loading.
	public abstract class BlankAd
	{
		protected string adUnitId;
		protected bool loaded;

		public event EventHandler<EventArgs> AdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
		public event EventHandler<EventArgs> AdOpened;
		public event EventHandler<EventArgs> AdClosing;
		public event EventHandler<EventArgs> AdClosed;
		public event EventHandler<EventArgs> AdLeftApplication;

		public void LoadAd(AdRequest request)
		{
			Debug.Log(GetType().Name + " " + adUnitId + ": blank ad loaded");
			loaded = true;
			AdLoaded?.Invoke(this, EventArgs.Empty);
		}

		protected void Open()
		{
			AdOpened?.Invoke(this, EventArgs.Empty);
			AdClosed?.Invoke(this, EventArgs.Empty);
		}
	}

	public class BannerView : BlankAd
	{
		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
		}

		public void Show()
		{
			Debug.Log("BannerView " + adUnitId + ": shown");
		}

		public void Hide()
		{
			Debug.Log("BannerView " + adUnitId + ": hidden");
		}
	}

	public class InterstitialAd : BlankAd
	{
		public InterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		// Opens and closes the blank ad; a new one must then be loaded.
		public void Show()
		{
			Debug.Log("InterstitialAd " + adUnitId + ": shown");
			loaded = false;
			Open();
		}
	}
}
