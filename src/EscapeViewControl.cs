/*
 * A click moves the camera to viewPos and viewRot through manager.camera.ChangeCamera, passing the
 * camera's current yaw and this object. isView ignores later clicks until SetCameraBack clears it.
 */
using UnityEngine;

public class EscapeViewControl : MonoBehaviour
{
	public Vector3 viewPos;
	public Vector3 viewRot;
	
	GameManager manager;
	bool isView;


	void Start()
	{
		manager=GameObject.Find("GameManager").GetComponent<GameManager>();
	}
	
	
	void OnMouseDown()
	{
		if(!isView){
			isView=true;
			manager.camera.ChangeCamera(viewPos,viewRot,manager.camera.transform.eulerAngles.y,gameObject);
		}
	}
	
	
	public void SetCameraBack()
	{
		isView=false;
	}
}
