/*
 * Wraps Unity Ads as the fallback rewarded-video source for CalneniaTapjoyPlacement. StartUnityAds
 * initializes with the platform's game id, and GetIsReady reports readiness. PlayVideo shows a
 * video with the AdMob banner hidden and reports a finished view back through
 * tapjoy.HandleVideoComplete.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class CalneniaUnityAds : MonoBehaviour {
	public string tagIos;
	public string tagAndroid;

	public CalneniaTapjoyPlacement tapjoy;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void StartUnityAds()
	{
		if (Advertisement.isSupported)
		{
			Advertisement.allowPrecache = true;

			// The second argument is the test-mode flag, passed as false.
			Advertisement.Initialize(Application.platform == RuntimePlatform.IPhonePlayer ? tagIos : tagAndroid, false);
		} 
		else
		{
			Debug.Log("Platform not supported");
		}
	}

	public bool GetIsReady()
	{
		return Advertisement.IsReady();
	}
	
	public void PlayVideo()
	{
		
		if(Advertisement.IsReady())
		{
			GameObject obj = GameObject.Find("admob");
			obj.SendMessage("HideBunner");
			
			ShowOptions option = new ShowOptions ();
			option.pause = true;
			// The callback runs for every result, so the banner is shown again whether the video
			// finished, was skipped or failed. Only Finished leads to HandleVideoComplete.
			option.resultCallback = (result) => 
			{
				Debug.Log (result.ToString());
				if(result == ShowResult.Finished)
				{
					tapjoy.HandleVideoComplete();
				}
				obj.SendMessage("ShowBunner");
			};
			
			Advertisement.Show (null, option);
		}
	}
}
