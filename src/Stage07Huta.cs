/*
 * Lid that toggles between closed and open (135 degrees) on each click, ignoring clicks while it
 * turns. When a turn ends, closing reports 1 and shows the eye effects, while opening reports 0
 * and hides them. Only a closed lid counts toward Stage07Manager's check.
 */
using UnityEngine;
using System.Collections;

public class Stage07Huta : MonoBehaviour
{
	public int panelPos;
	
	public GameObject pillar;
	public GameObject[] eyeEff;
	public Stage07Manager stageManager;
	
	
	bool isOpen;
	
	float rotTime=0.5f;
	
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
			// Before the first click the manager holds 0 for this position, so the lid must be
			// opened and closed once before it counts.
			if(isOpen){
				pillar.transform.eulerAnglesTo(rotTime,new Vector3(0,0,0));
				rotOk=false;
				StartCoroutine(RotAfter());
			}else{
				pillar.transform.eulerAnglesTo(rotTime,new Vector3(0,135,0),true);
				rotOk=false;
				StartCoroutine(RotAfter());
			}
		}
	}
	
	private IEnumerator RotAfter()
	{
		yield return new WaitForSeconds(rotTime+0.01f);
		if(isOpen){
			stageManager.SetPanel(panelPos,1);
			rotOk=true;
			isOpen=false;
			foreach(GameObject obj in eyeEff){
				obj.SetActive(true);
			}
		}else{
			stageManager.SetPanel(panelPos,0);
			rotOk=true;
			isOpen=true;
			foreach(GameObject obj in eyeEff){
				obj.SetActive(false);
			}
		}
	}
}
