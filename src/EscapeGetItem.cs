/*
 * Clickable pickup. The first click, or a GetItem call from elsewhere, plays a sound, puts the
 * item into inventory slot itemButtonNum and hides itemObj. Later calls do nothing.
 */
using UnityEngine;

public class EscapeGetItem : MonoBehaviour
{
	public GameObject itemObj;
	public int itemButtonNum;
	
	ItemManager manager;
	bool isGet;
	
	string rSeName="se_GetItem";
	
	
    void Start()
    {
        manager=GameObject.Find("ItemManager").GetComponent<ItemManager>();
    }


    void Update()
    {
    }
	
	
	void OnMouseDown()
	{
		GetItem();
		
	}
	
	
	public void GetItem()
	{
        if (!isGet) {
            Instantiate(Resources.Load(rSeName));
            manager.GetItemInGame(itemButtonNum);
            isGet = true;

            itemObj.SetActive(false);
        }
	}
}
