/*
 * Tracks which inventory slots hold an item and which slot is selected. buttons, buttonSelectEff
 * and itemInButton are parallel arrays indexed by slot. Only filled slots can be selected, both
 * use methods clear the selection, and only UseItem empties the slot.
 */
using UnityEngine;

public class ItemManager : MonoBehaviour
{
	public ItemButton[] buttons;
	
	public GameObject[] buttonSelectEff;
	
	public bool[] itemInButton;
	
	/// <summary>
	/// 99 marks "no selection"; GetButtonNow returns it and callers compare against it.
	/// </summary>
	int buttonSelectNow=99;
	
	
	void Start()
	{
	}
	
	
	void Update()
	{
	}
	
	
	public void SelectButton(int buttonNum)
	{
		if(itemInButton[buttonNum]){
			// Turns off the previous highlight first; selecting the same slot again plays off and
			// then on.
			if(buttonSelectNow!=99){
				buttonSelectEff[buttonSelectNow].animation.Play("Ibtn_selectOff");
			}
			
			buttonSelectNow=buttonNum;
			
			buttonSelectEff[buttonNum].animation.Play("Ibtn_select");
		}
	}
	
	
	public void GetItemInGame(int buttonNum)
	{
		buttons[buttonNum].ItemGetAnim();
		itemInButton[buttonNum]=true;
	}
	
	
	public void UseItem(int buttonNum)
	{
		buttons[buttonNum].ItemUse();
		itemInButton[buttonNum]=false;
		
		buttonSelectEff[buttonNum].animation.Play("Ibtn_selectOff");
		buttonSelectNow=99;
	}
	
	
	public void UseItemNotConsumption(int buttonNum)
	{
		buttons[buttonNum].ItemUse();
		
		buttonSelectEff[buttonNum].animation.Play("Ibtn_selectOff");
		buttonSelectNow=99;
	}
	
	
	public int GetButtonNow()
	{
		return buttonSelectNow;
	}
}
