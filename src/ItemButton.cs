/*
 * Inventory slot button. It forwards clicks to ItemManager with its slot index, plays the sprite
 * animation on pickup and shrinks the sprite to zero on use.
 */
using UnityEngine;

public class ItemButton : MonoBehaviour
{
	public GameObject itemSprite;
	public ItemManager manager;
	public int buttonNum;
	
	
	void Start()
	{
	}
	
	
	void Update()
	{
	}
	
	
	public void ItemGetAnim()
	{
		itemSprite.animation.Play();
	}
	
	
	public void ItemUse()
	{
		itemSprite.transform.scaleTo(0.25f,new Vector3(0,0,0));
	}
	
	
	void OnClick()
	{
		manager.SelectButton(buttonNum);
	}
}
