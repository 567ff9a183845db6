/*
 * Turns its pillar 90 degrees per click. When the tween ends it advances panelFlag through 0,1,2,3
 * and back to 0, then reports it. Clicks during a turn are ignored.
 */
using UnityEngine;
using System.Collections;

public class Stage06Pillar : MonoBehaviour
{
	public int panelFlag;
	public int panelPos;
	
	public GameObject pillar;
	public Stage06Manager stageManager;
	
	float rotTime=0.25f;
	
	bool rotOk=true;
	
	string rSeName="se_ItemUse";
	

    void Start()
    {
    }


    void Update()
    {
    }
	
	
	void OnMouseDown()
	{
		if(rotOk){
			Instantiate(Resources.Load(rSeName));
			pillar.transform.eulerAnglesTo(rotTime,new Vector3(0,pillar.transform.eulerAngles.y+90,0));
			rotOk=false;
			StartCoroutine(RotAfter());
		}
	}
	
	private IEnumerator RotAfter()
	{
		// Waits just past the tween time so the report and the unlock follow the finished turn.
		yield return new WaitForSeconds(rotTime+0.01f);
		panelFlag++;
		if(panelFlag>3){
			panelFlag=0;
		}
		stageManager.SetPanel(panelPos,panelFlag);
		rotOk=true;
	}
}
