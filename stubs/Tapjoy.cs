// Stands in for the Tapjoy plug-in (TapjoyUnity). No ad network is reached here: Connect() raises OnConnectSuccess
// as the SDK does once it has connected by itself at the app's start, and a placement's request succeeds with no content.
using System;
using UnityEngine;

namespace TapjoyUnity
{
	public static class Tapjoy
	{
		public static event Action OnConnectSuccess;
		public static event Action OnConnectFailure;
		public static event Action<int> OnViewWillOpen;
		public static event Action<int> OnViewDidOpen;
		public static event Action<int> OnViewWillClose;
		public static event Action<int> OnViewDidClose;
		public static event Action OnOffersResponse;
		public static event Action<string> OnOffersResponseFailure;
		public static event Action<string, int> OnAwardCurrencyResponse;
		public static event Action<string> OnAwardCurrencyResponseFailure;
		public static event Action<string, int> OnSpendCurrencyResponse;
		public static event Action<string> OnSpendCurrencyResponseFailure;
		public static event Action<string, int> OnGetCurrencyBalanceResponse;
		public static event Action<string> OnGetCurrencyBalanceResponseFailure;
		public static event Action<string, int> OnEarnedCurrency;
		public static event Action OnVideoStart;
		public static event Action<string> OnVideoError;
		public static event Action OnVideoComplete;

		/// <summary>
		/// This stub raises OnConnectSuccess at once, inside the call, and never raises
		/// OnConnectFailure. The real SDK raises one of the two later, once its network connection
		/// succeeds or fails.
		/// </summary>
		public static void Connect()
		{
			Debug.Log("Tapjoy: connected");
			OnConnectSuccess?.Invoke();
		}

		public static void SetUserLevel(int userLevel)
		{
			Debug.Log("Tapjoy: user level " + userLevel);
		}

		public static void ShowDefaultEarnedCurrencyAlert()
		{
			Debug.Log("Tapjoy: earned currency alert shown");
		}
	}

	public class TJPlacement
	{
		public static event Action<TJPlacement> OnRequestSuccess;
		public static event Action<TJPlacement, string> OnRequestFailure;
		public static event Action<TJPlacement> OnContentReady;
		public static event Action<TJPlacement> OnContentShow;
		public static event Action<TJPlacement> OnContentDismiss;
		public static event Action<TJPlacement, TJActionRequest, string> OnPurchaseRequest;
		public static event Action<TJPlacement, TJActionRequest, string, int> OnRewardRequest;

		string placementName;

		public static TJPlacement CreatePlacement(string placementName)
		{
			return new TJPlacement { placementName = placementName };
		}

		public void RequestContent()
		{
			Debug.Log("Tapjoy: placement " + placementName + " requested");
			OnRequestSuccess?.Invoke(this);
		}

		/// <summary>
		/// This stub always returns false. The real placement returns true once a request has
		/// brought content.
		/// </summary>
		public bool IsContentAvailable()
		{
			return false;
		}

		public bool IsContentReady()
		{
			return false;
		}

		public void ShowContent()
		{
			Debug.Log("Tapjoy: placement " + placementName + " has no content to show");
		}

		public string GetName()
		{
			return placementName;
		}
	}

	public class TJActionRequest
	{
		public void Completed()
		{
		}
	}
}
