/*
 * On scene start, shows one AdMob interstitial if the "ShowInters" PlayerPrefs flag is 1, then
 * resets the flag to 0.
 */
using UnityEngine;

public class ShowInters : MonoBehaviour {
	private CalneniaAdmob admob;

	void Start () {
		GameObject obj = GameObject.Find("admob");
		if(obj != null)
		{
			admob = obj.GetComponent<CalneniaAdmob>();
		}
		if(PlayerPrefs.GetInt("ShowInters", 0) == 1)
		{
			Show();
		}
	}
	
	void Update () {
		
	}

	void Show()
	{
		if(admob != null)
		{
			admob.ShowInterstitial();
		}
		// The flag is reset even when no admob object was found, so a missed request is dropped
		// rather than retried.
		PlayerPrefs.SetInt("ShowInters", 0);
	}
}
