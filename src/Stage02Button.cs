/*
 * Push button for the stage 02 order puzzle. The first click slides it to pushPosition and reports
 * flagNum. It stays down until the manager calls Reset.
 */
using UnityEngine;

public class Stage02Button : MonoBehaviour
{
	public Stage02Manager manager;
	public int flagNum;
	
	public Vector3 pushPosition;
	
	Vector3 oldPos;
	
	bool isPush;
	
	float moveSpeed=0.5f;
	
	
	void Start()
	{
		// Home position captured at start; Reset slides back here.
		oldPos=gameObject.transform.position;
	}
	
	
	void Update()
	{
	}
	
	
	void OnMouseDown()
	{
		if(!isPush){
			gameObject.transform.positionTo(moveSpeed,pushPosition);
			manager.PushButton(flagNum);
			isPush=true;
		}
	}
	
	
	public void Reset()
	{
		gameObject.transform.positionTo(moveSpeed,oldPos);
		isPush=false;
	}
}
