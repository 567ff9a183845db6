/*
 * Click target that reacts only while the matching inventory slot is selected. It plays a sound,
 * sends targetMessage to targetObj, consumes the item, then disables itself, so it fires only
 * once.
 */
using UnityEngine;

public class EscapeItemUse : MonoBehaviour
{
	public int itemNum;
	public GameObject targetObj;
	public string targetMessage;
	
	ItemManager manager;
	bool isUsed;
	
	string rSeName="se_ItemUse";


    void Start()
    {
        manager=GameObject.Find("ItemManager").GetComponent<ItemManager>();
    }


    void Update()
    {
    }
	
	
	void OnMouseDown()
	{
		if(!isUsed && itemNum==manager.GetButtonNow()){
			Instantiate(Resources.Load(rSeName));
			targetObj.SendMessage(targetMessage);
			
			manager.UseItem(itemNum);
			
			isUsed=true;
			
			gameObject.SetActive(false);
		}
	}
}
