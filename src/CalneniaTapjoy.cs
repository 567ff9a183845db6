/*
 * Keeps a persistent object named "CalneniaTapjoy" that listens to Tapjoy connection and view
 * events and exposes their results as public flags. Handlers are attached in Start and detached in
 * OnDisable. A successful connection sets isConnected and activates the mainUIView object.
 * viewIsShowing is true between a view's did-open and did-close events. SetLevel passes the
 * player's level straight to Tapjoy.
 */
using UnityEngine;

public class CalneniaTapjoy : MonoBehaviour {
	public CalneniaTapjoyPlacement mainUIView;
	
	public bool viewIsShowing = false;
	public bool isConnected = false;

	void Awake()
	{
		DontDestroyOnLoad(gameObject);
		gameObject.name = "CalneniaTapjoy";
	}

	// Use this for initialization
	void Start () {
		Debug.Log("C#: TapjoySample start and adding Tapjoy Delegates");
		
		TapjoyUnity.Tapjoy.OnConnectSuccess += HandleConnectSuccess;
		TapjoyUnity.Tapjoy.OnConnectFailure += HandleConnectFailure;
		TapjoyUnity.Tapjoy.OnViewWillOpen += HandleViewWillOpen;
		TapjoyUnity.Tapjoy.OnViewDidOpen +=  HandleViewDidOpen;
		TapjoyUnity.Tapjoy.OnViewWillClose += HandleViewWillClose;
		TapjoyUnity.Tapjoy.OnViewDidClose += HandleViewDidClose;
	}

	/// <summary>
	/// Detaching here stops a disabled or destroyed object from receiving static Tapjoy events.
	/// Attaching happens in Start, not OnEnable, so re-enabling the object does not attach them
	/// again.
	/// </summary>
	void OnDisable()
	{
		Debug.Log("C#: Disabling and removing Tapjoy Delegates");
		TapjoyUnity.Tapjoy.OnConnectSuccess -= HandleConnectSuccess;
		TapjoyUnity.Tapjoy.OnConnectFailure -= HandleConnectFailure;
		TapjoyUnity.Tapjoy.OnViewWillOpen -= HandleViewWillOpen;
		TapjoyUnity.Tapjoy.OnViewDidOpen -= HandleViewDidOpen;
		TapjoyUnity.Tapjoy.OnViewWillClose -= HandleViewWillClose;
		TapjoyUnity.Tapjoy.OnViewDidClose -= HandleViewDidClose;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void HandleConnectSuccess()
	{
		Debug.Log("C#: Handle Connect Success");
		isConnected = true;
		// mainUIView must be assigned in the inspector. Activating it runs
		// CalneniaTapjoyPlacement.OnEnable, which creates and requests the placements, so
		// placements are requested only after Tapjoy connects.
		mainUIView.gameObject.SetActive(true);
	}
	
	public void HandleConnectFailure()
	{
		Debug.Log("C#: Handle Connect Failure");
	}
	
	public void HandleViewWillOpen (int viewType)
	{
		Debug.Log("C#: HandleViewWillOpen, viewType: " + viewType);
	}
	
	public void HandleViewDidOpen (int viewType)
	{
		Debug.Log("C#: HandleViewDidOpen, viewType: " + viewType);
		viewIsShowing = true;
	}
	
	public void HandleViewWillClose (int viewType)
	{
		Debug.Log("C#: HandleViewWillClose, viewType: " + viewType);
	}
	
	public void HandleViewDidClose (int viewType)
	{
		Debug.Log("C#: HandleViewDidClose, viewType: " + viewType);
		viewIsShowing = false;
	}
	
	public void SetLevel (int level) {
		TapjoyUnity.Tapjoy.SetUserLevel(level);
	}
}
