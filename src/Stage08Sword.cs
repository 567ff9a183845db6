/*
 * Sets its rotation to rot scaled by the fraction it is given; Reset tweens it back to zero over
 * one second.
 */
using UnityEngine;

public class Stage08Sword : MonoBehaviour
{
	public Vector3 rot;
	

    void Start()
    {
    }


    void Update()
    {
    }	
	
	
	public void SetTime(float time)
	{
		transform.eulerAngles=rot*time;
	}
	
	
	public void Reset()
	{
		transform.eulerAnglesTo(1.0f,Vector3.zero);
	}
}
