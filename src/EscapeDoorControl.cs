/*
 * Shows the door's jewel once the stage puzzle is solved; the first click after that plays the
 * door animation and clears the stage.
 */
using UnityEngine;

public class EscapeDoorControl : MonoBehaviour
{
	public GameObject jewelObj;
	
	GameManager manager;
	bool isOpen;


	void Start()
	{
		manager=GameObject.Find("GameManager").GetComponent<GameManager>();
		SetJewel();
	}
	
	
	void Update()
	{
	}
	
	
	public void SetJewel()
	{
		if(manager.doorOpenOk){
			jewelObj.SetActive(true);
		}
	}
	
	
	void OnMouseDown()
	{
		if(manager.doorOpenOk && !isOpen){
			animation.Play();
			manager.StageClear();
			// Latch so later clicks cannot replay the animation or clear the stage again.
			isOpen=true;
		}
	}
}
