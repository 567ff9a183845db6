/*
 * Fills the stage select grid with maxLevel panels and sends each its index 0..19 through
 * ResetListObj. UIGrid is enabled only after all the children exist.
 */
using UnityEngine;

public class SelectManager : MonoBehaviour
{
	public GameObject listObj;
	public UIGrid gridObj;
	
	int maxLevel=20;
	
	
	void Start()
	{
		SelectReset();
	}
	
	
	void Update()
	{
	}
	
	
	void SelectReset()
	{
		for(int i=0;i<maxLevel;i++){
			GameObject list = Instantiate(listObj) as GameObject;
			list.SendMessage("ResetListObj",i);
			list.transform.parent = gridObj.transform;
			// Set after reparenting so each panel starts at the grid's origin and scale before the
			// grid arranges it.
			list.transform.localPosition = Vector3.zero;
			list.transform.localScale = Vector3.one;
		}
		gridObj.enabled = true;
	}
}
