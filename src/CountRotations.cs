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
		float delta=transform.eulerAngles.y-oldRotY;
		if(delta > 180){
			delta-=360;
		}else if(delta < -180){
			delta+=360;
		}
		turnedY+=delta;
		oldRotY=transform.eulerAngles.y;
		nrOfRotations=(int)(Mathf.Abs(turnedY)/360);
	}
}
