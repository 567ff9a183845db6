/*
 * Drives Tapjoy placements and rewarded video from a persistent object, falling back to Unity Ads
 * when Tapjoy has no video. OnEnable attaches static Tapjoy handlers and requests two placements:
 * "video_unit" for direct play, and the one named by samplePlacementName, which is shown as soon
 * as its request returns content. CheckVideoOk and PlayVideo share the isTapjoyVideo flag; once
 * Tapjoy reports no content, both switch to CalneniaUnityAds. A finished video from either network
 * reaches HandleVideoComplete, which sends SetHint to GameManager and asks Tapjoy for the next
 * video.
 */
using UnityEngine;

public class CalneniaTapjoyPlacement : MonoBehaviour
{
	
	/// <summary>
	/// TapjoyのPlacement名(今回は直接プレイ)
	/// </summary>
	public TapjoyUnity.TJPlacement directPlayPlacement;

	/// <summary>
	/// TapjoyのPlacement名(サンプルプレイ)
	/// </summary>
	
	public TapjoyUnity.TJPlacement samplePlacement;
	/// <summary>
	/// Name of the second placement created in OnEnable. It is the only placement that
	/// HandlePlacementRequestSuccess shows automatically.
	/// </summary>
	public string samplePlacementName = "app_launch";
	/// <summary>
	/// Holds the latest status text; many handlers overwrite it.
	/// </summary>
	public string output = string.Empty;
	
	public bool shouldPreload;
	/// <summary>
	/// Set when the sample placement's request returns content, and cleared when any placement is
	/// dismissed.
	/// </summary>
	public bool contentIsReadyForPlacement = false;
	
	public string CoinManagerName;
	public string CoinLabelResetName;

	/// <summary>
	/// Starts true. CheckVideoOk sets it to false the first time the direct-play placement has no
	/// content, and no shown code sets it back. From then on CheckVideoOk and PlayVideo use
	/// unityAds, which must be assigned in the inspector.
	/// </summary>
	private bool isTapjoyVideo = true;

	public CalneniaUnityAds unityAds;


	void Awake()
	{
		// Renamed so that CalneniaTapjoyCheckVideo and CalneniaTapjoyVideoButton can find this
		// object with GameObject.Find.
		DontDestroyOnLoad(this.gameObject);
		this.gameObject.name = "CalneniaTapjoyPlacement";
	}
	
	/// <summary>
	/// Handlers are attached on each enable and detached on each disable, so each one is subscribed
	/// once while the object is active.
	/// </summary>
	void OnEnable() {
		Debug.Log("C# PlacementExample Enable -- Adding Tapjoy Placement delegates");
		TapjoyUnity.Tapjoy.OnOffersResponse += HandleShowOffers;
		TapjoyUnity.Tapjoy.OnOffersResponseFailure += HandleShowOffersFailure;
		TapjoyUnity.TJPlacement.OnRequestSuccess += HandlePlacementRequestSuccess;
		TapjoyUnity.TJPlacement.OnRequestFailure += HandlePlacementRequestFailure;
		TapjoyUnity.TJPlacement.OnContentReady += HandlePlacementContentReady;
		TapjoyUnity.TJPlacement.OnContentShow += HandlePlacementContentShow;
		TapjoyUnity.TJPlacement.OnContentDismiss += HandlePlacementContentDismiss;
		TapjoyUnity.TJPlacement.OnPurchaseRequest += HandleOnPurchaseRequest;
		TapjoyUnity.TJPlacement.OnRewardRequest += HandleOnRewardRequest;
		TapjoyUnity.Tapjoy.OnAwardCurrencyResponse += HandleAwardCurrencyResponse;
		TapjoyUnity.Tapjoy.OnAwardCurrencyResponseFailure += HandleAwardCurrencyResponseFailure;
		TapjoyUnity.Tapjoy.OnSpendCurrencyResponse += HandleSpendCurrencyResponse;
		TapjoyUnity.Tapjoy.OnSpendCurrencyResponseFailure += HandleSpendCurrencyResponseFailure;
		TapjoyUnity.Tapjoy.OnGetCurrencyBalanceResponse += HandleGetCurrencyBalanceResponse;
		TapjoyUnity.Tapjoy.OnGetCurrencyBalanceResponseFailure += HandleGetCurrencyBalanceResponseFailure;
		TapjoyUnity.Tapjoy.OnEarnedCurrency += HandleEarnedCurrency;
		TapjoyUnity.Tapjoy.OnVideoStart += HandleVideoStart;
		TapjoyUnity.Tapjoy.OnVideoError += HandleVideoError;
		TapjoyUnity.Tapjoy.OnVideoComplete += HandleVideoComplete;
		
		
		// The direct-play placement is created only the first time. The sample placement is
		// created again and re-requested on every enable.
		if (this.directPlayPlacement == null)
		{
			this.directPlayPlacement = TapjoyUnity.TJPlacement.CreatePlacement("video_unit");
			if (this.directPlayPlacement != null)
			{
				this.directPlayPlacement.RequestContent();
			}
		}
		
		this.samplePlacement = TapjoyUnity.TJPlacement.CreatePlacement(this.samplePlacementName);
		if (this.samplePlacement != null)
		{
			this.samplePlacement.RequestContent();
		}
	}
	
	void OnDisable()
	{
		Debug.Log("C#: Disabling and removing Tapjoy Delegates");
		TapjoyUnity.Tapjoy.OnOffersResponse -= HandleShowOffers;
		TapjoyUnity.Tapjoy.OnOffersResponseFailure -= HandleShowOffersFailure;
		TapjoyUnity.TJPlacement.OnRequestSuccess -= HandlePlacementRequestSuccess;
		TapjoyUnity.TJPlacement.OnRequestFailure -= HandlePlacementRequestFailure;
		TapjoyUnity.TJPlacement.OnContentReady -= HandlePlacementContentReady;
		TapjoyUnity.TJPlacement.OnContentShow -= HandlePlacementContentShow;
		TapjoyUnity.TJPlacement.OnContentDismiss -= HandlePlacementContentDismiss;
		TapjoyUnity.TJPlacement.OnPurchaseRequest -= HandleOnPurchaseRequest;
		TapjoyUnity.TJPlacement.OnRewardRequest -= HandleOnRewardRequest;
		TapjoyUnity.Tapjoy.OnAwardCurrencyResponse -= HandleAwardCurrencyResponse;
		TapjoyUnity.Tapjoy.OnAwardCurrencyResponseFailure -= HandleAwardCurrencyResponseFailure;
		TapjoyUnity.Tapjoy.OnSpendCurrencyResponse -= HandleSpendCurrencyResponse;
		TapjoyUnity.Tapjoy.OnSpendCurrencyResponseFailure -= HandleSpendCurrencyResponseFailure;
		TapjoyUnity.Tapjoy.OnGetCurrencyBalanceResponse -= HandleGetCurrencyBalanceResponse;
		TapjoyUnity.Tapjoy.OnGetCurrencyBalanceResponseFailure -= HandleGetCurrencyBalanceResponseFailure;
		TapjoyUnity.Tapjoy.OnEarnedCurrency -= HandleEarnedCurrency;
		TapjoyUnity.Tapjoy.OnVideoStart -= HandleVideoStart;
		TapjoyUnity.Tapjoy.OnVideoError -= HandleVideoError;
		TapjoyUnity.Tapjoy.OnVideoComplete -= HandleVideoComplete;
	}
	
	public void HandleShowOffers()
	{
		Debug.Log("C#: HandleShowOffers");
		output = "Offers shown";
	}
	
	public void HandleShowOffersFailure(string error)
	{
		Debug.Log("C#: HandleShowOffersFailure: " + error);
		output = "Failed to show offers";
	}
	
	public void HandlePlacementRequestSuccess(TapjoyUnity.TJPlacement placement)
	{
		
		// Success events arrive for every placement. The name check keeps the direct-play video
		// from being shown here, so only the sample placement, and only when it has content, is
		// displayed at once.
		if (placement.IsContentAvailable() == true && placement.GetName() == this.samplePlacementName)
		{
			Debug.Log("C#: Content available for " + placement.GetName());
			output = "Content available for " + placement.GetName();
			contentIsReadyForPlacement = true;
			placement.ShowContent();
		}
		else
		{
			output = "No content available for " + placement.GetName();
			Debug.Log("C#: No content available for " + placement.GetName());
		}
	}
	
	public void HandlePlacementRequestFailure(TapjoyUnity.TJPlacement placement, string error)
	{
		Debug.Log("C#: HandlePlacementRequestFailure");
		Debug.Log("C#: Request for " + placement.GetName() + " has failed because: " + error);
		output = "Request for " + placement.GetName() + " has failed because: " + error;
	}
	
	public void HandlePlacementContentReady(TapjoyUnity.TJPlacement placement)
	{
		Debug.Log("C#: HandlePlacementContentReady");
		output = "HandlePlacementContentReady";
		if (placement.IsContentAvailable() == true)
		{
		}
		else
		{
			Debug.Log("C#: no content");
		}
	}
	
	public void HandlePlacementContentShow(TapjoyUnity.TJPlacement placement)
	{
		Debug.Log("C#: HandlePlacementContentShow");
	}
	
	public void HandlePlacementContentDismiss(TapjoyUnity.TJPlacement placement)
	{
		Debug.Log("C#: HandlePlacementContentDismiss");
		output = "TJPlacement " + placement.GetName() + " has been dismissed";
		// Cleared for any dismissed placement, not just the sample one.
		contentIsReadyForPlacement = false;
	}
	
	
	private void HandleOnPurchaseRequest(TapjoyUnity.TJPlacement placement, TapjoyUnity.TJActionRequest request, string productId)
	{
		Debug.Log("C#: HandleOnPurchaseRequest");
		// The request is marked completed at once; no purchase flow runs here.
		request.Completed();
	}
	
	private void HandleOnRewardRequest(TapjoyUnity.TJPlacement placement, TapjoyUnity.TJActionRequest request, string itemId, int quantity)
	{
		Debug.Log("C#: HandleOnRewardRequest");
		// The reward request is likewise marked completed at once, without granting the item here.
		request.Completed();
	}
	
	public void HandleAwardCurrencyResponse (string currencyName, int balance)
	{
		Debug.Log("C#: HandleAwardCurrencySucceeded: currencyName: " + currencyName + ", balance: " + balance);
		output = "Awarded Currency -- " + currencyName + " Balance: " + balance;
	}
	
	public void HandleAwardCurrencyResponseFailure (string error)
	{
		Debug.Log("C#: HandleAwardCurrencyResponseFailure: " + error);
	}
	
	public void HandleGetCurrencyBalanceResponse (string currencyName , int balance)
	{
		Debug.Log("C#: HandleGetCurrencyBalanceResponse: currencyName: " + currencyName + ", balance: " + balance);
		output = currencyName + " Balance: " + balance;
	}
	
	public void HandleGetCurrencyBalanceResponseFailure (string error)
	{
		Debug.Log("C#: HandleGetCurrencyBalanceResponseFailure: " + error);
	}
	
	public void HandleSpendCurrencyResponse (string currencyName, int balance)
	{
		Debug.Log("C#: HandleSpendCurrencyResponse: currencyName: " + currencyName + ", balance: " + balance);
		output = currencyName + " Balance: " + balance;
	}
	
	public void HandleSpendCurrencyResponseFailure (string error)
	{
		Debug.Log("C#: HandleSpendCurrencyResponseFailure: " + error);
	}
	
	public void HandleEarnedCurrency (string currencyName, int amount)
	{
		Debug.Log("C#: HandleEarnedCurrency: currencyName: " + currencyName + ", amount: " + amount);
		output = currencyName + " Earned: " + amount;
		// The int amount widens to float for SetCalneniaCoin, and then Tapjoy's default
		// earned-currency alert is shown.
		SetCalneniaCoin(amount);
		TapjoyUnity.Tapjoy.ShowDefaultEarnedCurrencyAlert();
	}
	
	public void HandleVideoStart()
	{
		Debug.Log("C#: HandleVideoStarted");
	}
	
	public void HandleVideoError(string status)
	{
		Debug.Log("C#: HandleVideoError, status: " + status);
	}
	
	/// <summary>
	/// Reached from Tapjoy's video-complete event and directly from CalneniaUnityAds after a
	/// finished video. It needs an object named GameManager to receive SetHint. Only while Tapjoy
	/// is the active source does it request the next direct-play video, so that CheckVideoOk can
	/// later find it ready.
	/// </summary>
	public void HandleVideoComplete()
	{
		Debug.Log("C#: HandleVideoComplete");
		GameObject obj = GameObject.Find("GameManager");
		obj.SendMessage("SetHint");
		if(!isTapjoyVideo)
		{
			return;
		}
		if(directPlayPlacement!=null)
		{
			directPlayPlacement.RequestContent();
		}
	}

	/// <summary>
	/// Reports whether a rewarded video can play now. With Tapjoy active, it returns true only when
	/// the direct-play content is both available and ready. Available but not ready returns false
	/// and keeps Tapjoy. No content switches to Unity Ads, starts its initialization and returns
	/// false for this call. With Unity Ads active, its readiness is returned.
	/// </summary>
	public bool CheckVideoOk()
	{
		if(isTapjoyVideo)
		{
			if(directPlayPlacement.IsContentAvailable())
			{
				if(directPlayPlacement.IsContentReady())
				{
					return true;
				}
				else
				{
					Debug.Log("Direct play video not ready to show.");
				}
			}
			else
			{
				Debug.Log("No direct play video to show.");
				Debug.Log("Start Unity Ads.");

				isTapjoyVideo = false;
				unityAds.StartUnityAds();
			}
		}
		else
		{
			return unityAds.GetIsReady();
		}

		return false;
	}
	
	/// <summary>
	/// Follows CheckVideoOk's branches but never switches source itself. Showing Tapjoy content
	/// needs an object named "admob", which is messaged to hide its ads first.
	/// </summary>
	public void PlayVideo()
	{
		if(isTapjoyVideo)
		{
			if(directPlayPlacement.IsContentAvailable())
			{
				if(directPlayPlacement.IsContentReady())
				{
					GameObject obj = GameObject.Find("admob");
					obj.SendMessage("HideBunner");
					obj.SendMessage("HideNative");
					directPlayPlacement.ShowContent();
				}
				else
				{
					output = "Direct play video not ready to show.";
				}
			}
			else
			{
				output = "No direct play video to show.";
			}
		}
		else
		{
			unityAds.PlayVideo();
		}
	}
	
	void SetCalneniaCoin(float coin)
	{
	}
}
