/*
 * Moving jewel. MoveStart plays its animation, and SetOK and SetNG mark when a stop counts.
 * TapSwitch during an OK window reveals getJewel and destroys this object. Reset restores the
 * start pose and re-arms the start button.
 */
using UnityEngine;

public class Stage09jewel : MonoBehaviour
{
	public Vector3 startPos;
	public Vector3 startRot;

	public GameObject getJewel;
	
	public Stage09ButtonStart startButton;
	
	bool isStopOK;

    void Start() 
    {
    }


    void Update()
    {
    }
	
	
	public void SetOK()
	{
		isStopOK=true;
	}
	
	
	public void SetNG()
	{
		isStopOK=false;
	}
	
	
	public void TapSwitch()
	{
		if(isStopOK){
			getJewel.SetActive(true);
			Destroy(this.gameObject);
		}
	}
	
	
	public void MoveStart()
	{
		animation.Play();
	}
	
	
	public void Reset()
	{
		animation.Stop();
		transform.localPosition=startPos;
		transform.localEulerAngles=startRot;
		startButton.Reset();
		isStopOK=false;
	}
}
