/*
 * Keeps one persistent object named "admob" that loads a Google Mobile Ads bottom banner and an
 * interstitial and lets other scripts show or hide them. Start requests each ad type only when its
 * inspector flag is set, and coming back from pause requests a fresh interstitial. The bunnerOk
 * flag records whether the banner is wanted, so a banner that finishes loading after ShowBunner
 * was called is shown by the load handler. ShowInterstitial shows at most one interstitial per 300
 * seconds, using the interstitialOk flag and an Invoke timer.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class CalneniaAdmob : MonoBehaviour {
	public string bunnerIdIos;
	public string bunnerIdIpad;
	public string bunnerIdAndroid;

	public string interstitialIdIos;
	public string interstitialIdAndroid;

	public bool useBunner;
	public bool useInterstitial;

	/// <summary>
	/// True while the banner is wanted, meaning ShowBunner was called and HideBunner has not been
	/// called since. HandleAdLoaded reads it, so a banner that loads late still appears when wanted
	/// and stays hidden otherwise.
	/// </summary>
	private bool bunnerOk = false;

	private BannerView bannerView;
	private InterstitialAd interstitial;
	/// <summary>
	/// Cooldown gate for interstitials. It starts true so the first loaded ad can show, is cleared
	/// on each show, and is set back 300 seconds later by SetInterstitialOk.
	/// </summary>
	private bool interstitialOk = true;

	// Use this for initialization
	void Start () {
		// The object survives scene loads and is renamed to "admob" because CalneniaShowBunner,
		// ShowInters and the video scripts look it up with GameObject.Find by that exact name.
		DontDestroyOnLoad(gameObject);
		gameObject.name = "admob";

		if(useBunner)
		{
			RequestBanner();
		}
		if (useInterstitial)
		{
			RequestInterstitial();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Unity passes true when the app goes to the background and false when it returns. On return a
	/// new InterstitialAd replaces the previous one, and ShowInterstitial always uses the latest.
	/// </summary>
	void OnApplicationPause(bool pauseStatus) {
		if(pauseStatus)
		{
			Debug.Log("CalneniaAdmob: applicationWillResignActive or onPause");
		}
		else
		{
			Debug.Log("CalneniaAdmob: applicationDidBecomeActive or onResume");
			if(useInterstitial)
			{
				RequestInterstitial();
			}
		}
	}
	
	private void RequestBanner()
	{
		AdSize adSize = AdSize.SmartBanner;
		// Any platform other than the iOS player, including the editor, uses the Android banner
		// id.
		string id = Application.platform == RuntimePlatform.IPhonePlayer ? bunnerIdIos : bunnerIdAndroid;

		// bannerView only exists after this runs. ShowBunner and HideBunner need RequestBanner to
		// have run first, and Start calls it only when useBunner is set.
		bannerView = new BannerView(id, adSize, AdPosition.Bottom);
		
		bannerView.AdLoaded += this.HandleAdLoaded;
		bannerView.AdFailedToLoad += this.HandleAdFailedToLoad;
		bannerView.AdOpened += this.HandleAdOpened;
		bannerView.AdClosing += this.HandleAdClosing;
		bannerView.AdClosed += this.HandleAdClosed;
		bannerView.AdLeftApplication += this.HandleAdLeftApplication;

		// Load a banner ad.
		bannerView.LoadAd(createAdRequest());
	}
	
	public void ShowBunner()
	{
		bunnerOk = true;
		bannerView.Show();
	}
	/// <summary>
	/// The wish flag is cleared as well as hiding the banner, so a load that finishes later does
	/// not show it again.
	/// </summary>
	public void HideBunner()
	{
		bunnerOk = false;
		bannerView.Hide();
	}
	private void RequestInterstitial()
	{
		// Same platform rule as the banner: everything except the iOS player takes the Android id.
		string id = Application.platform == RuntimePlatform.IPhonePlayer ? interstitialIdIos : interstitialIdAndroid;
		// Create an interstitial.
		interstitial = new InterstitialAd(id);
		
		// Register for ad events.
		interstitial.AdLoaded += this.HandleInterstitialLoaded;
		interstitial.AdFailedToLoad += this.HandleInterstitialFailedToLoad;
		interstitial.AdOpened += this.HandleInterstitialOpened;
		interstitial.AdClosing += this.HandleInterstitialClosing;
		interstitial.AdClosed += this.HandleInterstitialClosed;
		interstitial.AdLeftApplication += this.HandleInterstitialLeftApplication;
		
		// Load an interstitial ad.
		interstitial.LoadAd(createAdRequest());
	}
	
	/// <summary>
	/// Builds the one request shape used for both banner and interstitial loads. It registers the
	/// simulator and one fixed device as test devices and attaches a keyword, targeting values, the
	/// child-directed flag and a background colour extra.
	/// </summary>
	private AdRequest createAdRequest()
	{
		return new AdRequest.Builder()
			.AddTestDevice(AdRequest.TestDeviceSimulator)
				.AddTestDevice("0123456789ABCDEF0123456789ABCDEF")
					.AddKeyword("game")
						.SetGender(Gender.Male).SetBirthday(new System.DateTime(1985, 1, 1)).TagForChildDirectedTreatment(false)
							.AddExtra("color_bg", "000000")
							.Build();
	}
	
	public void ShowInterstitial()
	{
		// Both conditions must hold: the ad has finished loading and the cooldown has run out. For
		// example, a call at 0 s shows the ad; a call at 120 s only prints the message; a call
		// after 300 s can show again if a loaded ad is present.
		if (interstitial.IsLoaded() && interstitialOk)
		{
			interstitialOk = false;
			// Invoke finds the method by its name string, so renaming SetInterstitialOk would keep
			// the cooldown from ever ending.
			Invoke("SetInterstitialOk", 300.0f);
			interstitial.Show();
		}
		else 
		{
			print("Interstitial is not ready yet.");
		}
	}

	void SetInterstitialOk()
	{
		interstitialOk = true;
	}

	public void HandleAdLoaded(object sender, System.EventArgs args)
	{
		print("HandleAdLoaded event received.");
		if(bunnerOk)
		{
			bannerView.Show();
		}
	}

	public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleFailedToReceiveAd event received with message: " + args.Message);
	}
	
	public void HandleAdOpened(object sender, System.EventArgs args)
	{
		print("HandleAdOpened event received");
	}

	void HandleAdClosing(object sender, System.EventArgs args)
	{
		print("HandleAdClosing event received");
	}
	public void HandleAdClosed(object sender, System.EventArgs args)
	{
		print("HandleAdClosed event received");
	}

	public void HandleAdLeftApplication(object sender, System.EventArgs args)
	{
		print("HandleAdLeftApplication event received");
	}

	public void HandleInterstitialLoaded(object sender, System.EventArgs args)
	{
		print("HandleInterstitialLoaded event received.");
	}
	
	public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
	}
	
	public void HandleInterstitialOpened(object sender, System.EventArgs args)
	{
		print("HandleInterstitialOpened event received");
	}

	void HandleInterstitialClosing(object sender, System.EventArgs args)
	{
		print("HandleInterstitialClosing event received");
	}
	
	public void HandleInterstitialClosed(object sender, System.EventArgs args)
	{
		print("HandleInterstitialClosed event received");
	}

	public void HandleInterstitialLeftApplication(object sender, System.EventArgs args)
	{
		print("HandleInterstitialLeftApplication event received");
	}
}
