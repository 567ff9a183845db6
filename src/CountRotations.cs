/*
 * Counts the whole turns an object has made about its y axis. It adds up each frame's change in
 * yaw and stores the absolute total divided by 360, truncated to an int.
 */
using UnityEngine;

public class CountRotations : MonoBehaviour
{
	public int nrOfRotations;
	
	float oldRotY;
	float turnedY;
	
	
	void Start()
	{
		oldRotY=transform.eulerAngles.y;
	}
	
	
	void Update()
	{
		float rotY=transform.eulerAngles.y;
		float delta=rotY-oldRotY;
		// This unwraps the step across 0/360. Going from 350 to 10 gives a delta of -340, which is
		// corrected to +20.
		if(delta > 180){
			delta-=360;
		}else if(delta < -180){
			delta+=360;
		}
		turnedY+=delta;
		oldRotY=rotY;
		nrOfRotations=(int)(Mathf.Abs(turnedY)/360);
	}
}
