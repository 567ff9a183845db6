/*
 * Stop button. A click slides the pillar in and asks the jewel to stop; after the slide, the
 * pillar returns over twice the time. Clicks stay blocked until the return ends, 0.26 + 0.51 =
 * 0.77 s after the press.
 */
using UnityEngine;
using System.Collections;

public class Stage09ButtonStop : MonoBehaviour
{
	public Stage09jewel jewel;
	
	public GameObject pillar;
	public Vector3 movePos;
	public Vector3 backPos;
	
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
			if(jewel!=null){
				jewel.TapSwitch();
			}
			StartCoroutine(RotAfter());
		}
	}
	
	private IEnumerator RotAfter()
	{
		yield return new WaitForSeconds(rotTime+0.01f);
		Reset();
	}
	
	
	public void Reset()
	{
		pillar.transform.localPositionTo(rotTime*2,backPos);
		// Already false when called from RotAfter; this keeps clicks blocked when Reset is called
		// directly.
		rotOk=false;
		StartCoroutine(ResetAfter());
	}
	
	private IEnumerator ResetAfter()
	{
		yield return new WaitForSeconds(rotTime*2+0.01f);
		rotOk=true;
	}
}
