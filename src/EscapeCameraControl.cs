/*
 * Moves the camera with tweens between a fixed home spot, close-up views and the goal view, hiding
 * the swipe control while it is away from home. ChangeCamera must run before BackCamera, because
 * BackCamera turns back to the yaw that ChangeCamera stored and notifies the view object it
 * stored.
 */
using UnityEngine;
using System.Collections;

public class EscapeCameraControl : MonoBehaviour
{
	public float cameraChangeSpeed;
	public Vector3 goalPos;
	public float cameraGoalSpeed;
	GameObject nowViewObj;
	
	float camOldRotY;
	
	GameObject slider;


	void Start()
	{
		slider=GameObject.Find("swipe_anim");
	}
	
	
	void Update()
	{
	}
	
	
	public void ChangeCamera(Vector3 newPos,Vector3 newRot,float oldRot,GameObject viewObj)
	{
		slider.SetActive(false);
		camOldRotY=oldRot;
		nowViewObj=viewObj;
		gameObject.transform.positionTo(cameraChangeSpeed,newPos);
		gameObject.transform.eulerAnglesTo(cameraChangeSpeed,newRot);
	}
	
	
	public void BackCamera()
	{
		StartCoroutine("SliderSet");
		gameObject.transform.positionTo(cameraChangeSpeed,new Vector3(0,1.5f,0));
		gameObject.transform.eulerAnglesTo(cameraChangeSpeed,new Vector3(0,camOldRotY,0));
		nowViewObj.SendMessage("SetCameraBack");
	}
	
	
	public void GoalCamera()
	{
		float pos=0;
		// Picks 0 or 360 as the target yaw so the turn to face forward is at most 180 degrees;
		// e.g. from 270 it turns up to 360, not back through 180.
		if(gameObject.transform.eulerAngles.y > 180){
			pos=360;
		}
		
		slider.SetActive(false);
		gameObject.transform.positionTo(cameraGoalSpeed,goalPos);
		gameObject.transform.eulerAnglesTo(cameraGoalSpeed,new Vector3(0,pos,0));
	}
	/// <summary>
	/// The swipe control returns after a fixed one-second delay, whatever cameraChangeSpeed is.
	/// </summary>
	private IEnumerator SliderSet()
	{
		yield return new WaitForSeconds(1.0F);
		slider.SetActive(true);
	}
}
