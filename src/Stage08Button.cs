/*
 * Timed button. A click slides the pillar out and reports 1 after the slide. It stays locked until
 * the manager's timeout calls Reset, which slides it back and allows clicks again once the return
 * ends.
 */
using UnityEngine;
using System.Collections;

public class Stage08Button : MonoBehaviour
{
	public int panelPos;
	
	public GameObject pillar;
	public Vector3 movePos;
	public Vector3 backPos;
	
	public Stage08Manager stageManager;
	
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
		stageManager.SetPanel(panelPos,1);
	}
	
	
	public void Reset()
	{
		pillar.transform.localPositionTo(rotTime,backPos);
		// Blocks clicks until the return slide has finished.
		rotOk=false;
		StartCoroutine(ResetAfter());
	}
	
	private IEnumerator ResetAfter()
	{
		yield return new WaitForSeconds(rotTime+0.01f);
		rotOk=true;
	}
}
