/*
 * Starts a round. A click slides the pillar and starts the jewel's animation, then stays locked
 * until Reset slides it back and allows clicks again after the tween.
 */
using UnityEngine;
using System.Collections;

public class Stage09ButtonStart : MonoBehaviour
{
	public Stage09jewel jewel;
	
	public GameObject pillar;
	public Vector3 movePos;
	public Vector3 backPos;
	
	bool isTapOk=true;
	
	float rotTime=0.25f;
	
	string rSeName="se_ItemUse";

    void Start()
    {
    }


    void Update()
    {
    }
	
	
	void OnMouseDown()
	{
		if(isTapOk){
			Instantiate(Resources.Load(rSeName));
			pillar.transform.localPositionTo(rotTime,movePos);
			// jewel compares as null once it has been destroyed by a successful stop.
			if(jewel!=null){
				jewel.MoveStart();
			}
			isTapOk=false;
		}
	}
	
	
	public void Reset()
	{
		pillar.transform.localPositionTo(rotTime,backPos);
		StartCoroutine(ResetAfter());
	}
	
	private IEnumerator ResetAfter()
	{
		yield return new WaitForSeconds(rotTime+0.01f);
		isTapOk=true;
	}
}
