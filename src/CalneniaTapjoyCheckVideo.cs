/*
 * Polls the video placement each frame to show or hide videoButton. It retries every 10 seconds
 * when either the placement object is missing or no video is ready.
 */
using UnityEngine;

public class CalneniaTapjoyCheckVideo : MonoBehaviour {
	public GameObject videoButton;
	
	private CalneniaTapjoyPlacement tjPlace;
	/// <summary>
	/// True while a delayed SetTj retry is pending, so only one retry is scheduled at a time.
	/// </summary>
	private bool tapjoyCheckNow = false;
	/// <summary>
	/// True during the 10-second pause after a not-ready result. It keeps CheckVideoOk, which can
	/// start Unity Ads, from being called every frame.
	/// </summary>
	private bool videoNotReady = false;

	/// <summary>
	/// Set once by SetEndCheck; after that Update does nothing.
	/// </summary>
	private bool endCheck = false;
	private int count = 0;
	// Use this for initialization
	
	void Start () {
		SetTj();
	}
	
	void SetTj()
	{
		GameObject obj = GameObject.Find("CalneniaTapjoyPlacement");
		if (obj != null)
		{
			tjPlace = obj.GetComponent<CalneniaTapjoyPlacement>();
		}
		
		tapjoyCheckNow = false;
	}
	
	// Update is called once per frame
	
	void Update () {
		
		if(endCheck)
		{
			return;
		}
		
		
		if(videoNotReady)
		{
			return;
		}

		if(tjPlace != null)
		{
			SetVideoButton();
		}
		else
		{
			ReCheckTapjoy();
		}
	}
	
	void SetVideoButton()
	{
		if(tjPlace.CheckVideoOk())
		{
			videoButton.SetActive(true);
		}
		else
		{
			videoButton.SetActive(false);

			videoNotReady = true;
			Invoke("VideoNotReadyFalse", 10.0f);
		}
	}
	
	void ReCheckTapjoy()
	{
		// SetTj clears the flag, so if the lookup fails again the next Update schedules another
		// retry 10 seconds later.
		if(!tapjoyCheckNow)
		{
			Debug.Log("CalneniaTapjoyCheckVideo : tjPlace is null");
			tapjoyCheckNow = true;
			Invoke("SetTj", 10.0f);
		}
	}

	void VideoNotReadyFalse()
	{
		videoNotReady = false;
	}


	/// <summary>
	/// Stops polling for good and leaves the button visible.
	/// </summary>
	public void SetEndCheck()
	{
		endCheck = true;
		videoButton.SetActive(true);
	}
}
