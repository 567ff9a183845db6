/*
 * One-shot button. A click slides the pillar to movePos; after the slide it shows mouseEff and
 * reports 1 for its position. rotOk is never set back, so it cannot fire again.
 */
using UnityEngine;
using System.Collections;

public class Stage07Button : MonoBehaviour
{
	public int panelPos;
	
	public GameObject pillar;
	public Vector3 movePos;
	public GameObject mouseEff;
	public Stage07Manager stageManager;
	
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
			pillar.transform.localPositionTo(rotTime,movePos);
			rotOk=false;
			StartCoroutine(RotAfter());
		}
	}
	
	private IEnumerator RotAfter()
	{
		yield return new WaitForSeconds(rotTime+0.01f);
		mouseEff.SetActive(true);
		stageManager.SetPanel(panelPos,1);
	}
}
