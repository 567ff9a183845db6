using UnityEngine;

public class CalneniaTapjoyVideoButton : MonoBehaviour {
	private CalneniaTapjoyPlacement tjPlace;

	// Use this for initialization
	void Start () {
		GameObject obj = GameObject.Find("CalneniaTapjoyPlacement");
		if(obj != null)
		{
			tjPlace = obj.GetComponent<CalneniaTapjoyPlacement>();
		}
	}

	// Update is called once per frame
	void Update () {
	
	}

	void OnClick()
	{
		// The click is ignored if no placement object existed when Start ran. The lookup is not
		// repeated.
		if(tjPlace != null)
		{
			tjPlace.PlayVideo();
		}
	}

}
