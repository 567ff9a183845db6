/*
 * Shows the persistent AdMob banner while this object is enabled and hides it again when disabled,
 * finding the ad object by its "admob" name.
 */
using UnityEngine;

public class CalneniaShowBunner : MonoBehaviour {
	private CalneniaAdmob admob;

	// Use this for initialization
	void OnEnable () {
		GameObject obj = GameObject.Find("admob");
		if(obj != null)
		{
			admob = obj.GetComponent<CalneniaAdmob>();
			admob.ShowBunner();
		}
	}

	void OnDisable()
	{
		if(admob != null)
		{
			admob.HideBunner();
		}
	}
}
