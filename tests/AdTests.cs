/*
 * Checks the ad scripts against the ad stubs by reading the log those stubs write: the banner
 * follows its show script, the interstitial depends on a PlayerPrefs flag and on elapsed time, the
 * more-games button opens a store link after a delay, a Tapjoy connection enables its placement
 * view, and a finished Unity Ads video gives a hint. Engine.Run drives frames of 0.02 s, and a new
 * script's Start runs on the first of them.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

public class AdTests : SceneTest
{
	/// <summary>
	/// Android and iOS ids differ, so the log shows which pair the platform picked; Engine.Clear
	/// sets the platform back to Android for each test.
	/// </summary>
	static CalneniaAdmob Admob()
	{
		CalneniaAdmob admob = Add<CalneniaAdmob>("CalneniaAdmob");
		admob.bunnerIdAndroid = "banner-id";
		admob.interstitialIdAndroid = "inters-id";
		admob.bunnerIdIos = "banner-ios";
		admob.interstitialIdIos = "inters-ios";
		return admob;
	}

	static CalneniaTapjoy Tapjoy()
	{
		CalneniaTapjoy tapjoy = Add<CalneniaTapjoy>("tapjoy");
		GameObject view = StageScene.Hidden("view");
		view.transform.parent = tapjoy.transform;
		tapjoy.mainUIView = view.AddComponent<CalneniaTapjoyPlacement>();
		return tapjoy;
	}

	static int Count(string text, string part)
	{
		// Counts occurrences by splitting on them: a log holding the line twice splits into three
		// pieces, giving 2.
		return text.Split(part).Length - 1;
	}

	[Fact]
	public void BannerShowsWhileItsScriptIsEnabled()
	{
		CalneniaAdmob admob = Admob();
		admob.useBunner = true;
		Engine.Run(0.1f);
		Assert.Contains("BannerView banner-id: blank ad loaded", Log);

		CalneniaShowBunner show = Add<CalneniaShowBunner>("bannerArea");
		// The show is expected as soon as the component is added, before any frame runs.
		Assert.EndsWith("BannerView banner-id: shown", Log.Trim());
		show.enabled = false;
		Assert.EndsWith("BannerView banner-id: hidden", Log.Trim());
		Application.LoadLevel("stage01");
		// LoadLevel destroys every root object not marked as kept, so the same object must still
		// be found afterwards.
		Assert.Equal(admob.gameObject, GameObject.Find("admob"));
	}

	[Fact]
	public void InterstitialShowsOnceAFlagAndNotAgainWithin300Seconds()
	{
		Application.platform = RuntimePlatform.IPhonePlayer;
		PlayerPrefs.SetInt("ShowInters", 1);
		CalneniaAdmob admob = Admob();
		admob.useInterstitial = true;
		Add<ShowInters>("ShowInters");
		Engine.Run(0.1f);
		Assert.Equal(1, Count(Log, "InterstitialAd inters-ios: shown"));
		Assert.Equal(0, PlayerPrefs.GetInt("ShowInters"));

		admob.gameObject.SendMessage("OnApplicationPause", false);
		// InterstitialAd.Show clears its loaded flag, and by this point a second load is expected
		// in the log.
		Assert.Equal(2, Count(Log, "InterstitialAd inters-ios: blank ad loaded"));
		admob.ShowInterstitial();
		// These 14990 frames take Time.time from 0.1 to 299.9, so this call comes less than 300 s
		// after the first show and must not show again.
		Engine.Run(299.8f);
		admob.ShowInterstitial();
		Assert.Equal(1, Count(Log, "InterstitialAd inters-ios: shown"));
		// Ten more frames bring Time.time to 300.1, which is past 300 s from a show made within
		// the first 0.1 s.
		Engine.Run(0.2f);
		admob.ShowInterstitial();
		Assert.Equal(2, Count(Log, "InterstitialAd inters-ios: shown"));
	}

	[Fact]
	public void MoreGamesOpensTheStoreAfterTheDelay()
	{
		CalneniaMoreGamesAd more = Add<CalneniaMoreGamesAd>("btn_MoreGames");
		more.delayTime = 0.5f;
		Engine.Run(0.1f);
		Press(more);
		// 0.4 s is 20 frames, short of the 0.5 s delay; 0.2 s more makes 0.6 s, which is past it.
		Engine.Run(0.4f);
		Assert.DoesNotContain("market://", Log);
		Engine.Run(0.2f);
		Assert.Contains("Application: open market://search?q=pub:calnenia", Log);
	}

	[Fact]
	public void TapjoyConnectEnablesThePlacementView()
	{
		CalneniaTapjoy tapjoy = Tapjoy();
		Engine.Run(0.1f);
		Assert.Null(GameObject.Find("CalneniaTapjoyPlacement"));
		TapjoyUnity.Tapjoy.Connect();
		Assert.True(tapjoy.isConnected);
		Assert.NotNull(GameObject.Find("CalneniaTapjoyPlacement"));
		Assert.Contains("Tapjoy: placement video_unit requested", Log);
		Assert.Contains("Tapjoy: placement app_launch requested", Log);
		tapjoy.SetLevel(5);
		Assert.Contains("Tapjoy: user level 5", Log);
		Application.LoadLevel("stage01");
		Assert.NotNull(GameObject.Find("CalneniaTapjoy"));
	}

	[Fact]
	public void FinishedHintVideoGivesTheHint()
	{
		CultureInfo.CurrentUICulture = new CultureInfo("en-US");
		Application.platform = RuntimePlatform.IPhonePlayer;
		Admob().useBunner = true;
		CalneniaTapjoyPlacement placement = Tapjoy().mainUIView;
		placement.unityAds = Add<CalneniaUnityAds>("CalneniaUnityAds");
		placement.unityAds.tagAndroid = "game-id";
		placement.unityAds.tagIos = "game-ios";
		placement.unityAds.tapjoy = placement;
		Engine.Run(0.1f);
		TapjoyUnity.Tapjoy.Connect();
		StageScene.Build(4);
		GameObject button = GameObject.Find("btn_HintVideo");
		Engine.Run(0.1f);
		Assert.False(button.activeSelf);

		Engine.Run(10.0f);
		Assert.True(button.activeSelf);
		Assert.Contains("Unity Ads: initialized game-ios", Log);
		// The Unity Ads stub reports Finished from inside Show, so the hint and the banner's
		// return can be checked right after the press.
		Press(button.GetComponent<CalneniaTapjoyVideoButton>());
		Assert.Equal("Do not go against the flow of time", GameObject.Find("HintLabel").GetComponent<UILabel>().text);
		Assert.False(button.activeSelf);
		Assert.Contains("BannerView banner-ios: hidden", Log);
		Assert.EndsWith("BannerView banner-ios: shown", Log.Trim());
	}
}
