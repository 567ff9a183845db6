/*
 * Slot that accepts items 1 to 3. Placing the selected item consumes it, shows the matching panel
 * and reports the item. Clicking a filled slot returns that item to inventory slot panelFlag,
 * hides every panel and reports 0.
 */
using UnityEngine;

public class Stage04Panel : MonoBehaviour
{
	public int panelFlag;
	public int panelPos;
	public GameObject[] panels;
	
	public Stage04Manager stageManager;
	ItemManager itemManager;
	
	string rSeName="se_ItemUse";
	string rGetSeName="se_GetItem";
	

    void Start()
    {
        itemManager=GameObject.Find("ItemManager").GetComponent<ItemManager>();
    }


    void Update()
    {
    }
	
	
	void OnMouseDown()
	{
		// Only slots 1 to 3 are accepted; slot 0 and the no-selection value 99 are refused.
		if(panelFlag==0 && itemManager.GetButtonNow()>0 && itemManager.GetButtonNow()<4){
			Instantiate(Resources.Load(rSeName));
			panelFlag=itemManager.GetButtonNow();
			stageManager.SetPanel(panelPos,panelFlag);
			itemManager.UseItem(itemManager.GetButtonNow());
			// panels is indexed by item minus one, e.g. item 2 shows panels[1].
			panels[panelFlag-1].SetActive(true);
		}else if(panelFlag!=0){
			Instantiate(Resources.Load(rGetSeName));
			itemManager.GetItemInGame(panelFlag);
			foreach(GameObject obj in panels){
				obj.SetActive(false);
			}
			panelFlag=0;
			stageManager.SetPanel(panelPos,panelFlag);
		}
    }
}
