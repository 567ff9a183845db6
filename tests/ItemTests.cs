/*
 * Tests the item slots of the ItemManager that StageScene.Build puts into a stage: picking an item
 * fills its slot, only a filled slot can be selected, and using the selected item on a spot sends
 * the spot's message and either uses the item up or keeps it. GetButtonNow returning 99 is what
 * these tests read as no slot selected.
 */
using UnityEngine;
using Xunit;

public class ItemTests : SceneTest
{
	static Stage03Box Box()
	{
		Stage03Box box = Add<Stage03Box>("box");
		box.openBox = StageScene.Hidden("openBox");
		box.closeBox = new GameObject("closeBox");
		return box;
	}

	[Fact]
	public void PickingUpAnItemFillsItsSlotOnce()
	{
		StageScene.Build(1);
		EscapeGetItem item = Add<EscapeGetItem>("key");
		item.itemObj = item.gameObject;
		item.itemButtonNum = 2;
		Engine.Run(0.1f);
		ItemManager items = Items();

		Click(item);
		Assert.True(Played("se_GetItem"));
		Assert.True(items.itemInButton[2]);
		Assert.True(items.buttons[2].itemSprite.animation.isPlaying);
		Assert.False(item.gameObject.activeSelf);
		items.UseItem(2);
		// Once the slot has been emptied, picking the same item again must leave it empty, so an
		// item is taken only once.
		item.GetItem();
		Assert.False(items.itemInButton[2]);
	}

	[Fact]
	public void OnlyASlotHoldingAnItemCanBeSelected()
	{
		StageScene.Build(1);
		Engine.Run(0.1f);
		ItemManager items = Items();
		items.GetItemInGame(0);
		items.GetItemInGame(1);

		Press(items.buttons[3]);
		Assert.Equal(99, items.GetButtonNow());
		Press(items.buttons[0]);
		Assert.True(items.buttonSelectEff[0].animation.IsPlaying("Ibtn_select"));
		Press(items.buttons[1]);
		Assert.True(items.buttonSelectEff[0].animation.IsPlaying("Ibtn_selectOff"));
		Assert.True(items.buttonSelectEff[1].animation.IsPlaying("Ibtn_select"));
		Assert.Equal(1, items.GetButtonNow());
	}

	[Fact]
	public void UsingTheSelectedItemSendsItsMessageAndUsesItUp()
	{
		StageScene.Build(3);
		Stage03Box box = Box();
		EscapeItemUse spot = Add<EscapeItemUse>("keyhole");
		spot.itemNum = 1;
		spot.targetObj = box.gameObject;
		spot.targetMessage = "BoxOpen";
		Engine.Run(0.1f);
		ItemManager items = Items();
		items.GetItemInGame(0);
		items.GetItemInGame(1);

		Click(spot);
		Press(items.buttons[0]);
		// The spot wants item 1, so neither a click with no slot selected nor one with item 0
		// selected uses it.
		Click(spot);
		Assert.False(Played("se_ItemUse"));
		Assert.False(box.openBox.activeSelf);
		Press(items.buttons[1]);
		Click(spot);
		Assert.True(Played("se_ItemUse"));
		Assert.True(box.openBox.activeSelf);
		Assert.False(items.itemInButton[1]);
		Assert.Equal(99, items.GetButtonNow());
		Assert.True(items.buttonSelectEff[1].animation.IsPlaying("Ibtn_selectOff"));
		Assert.False(spot.gameObject.activeSelf);
		Engine.Run(0.3f);
		// 0.3 s is 15 frames, and a GoKit tween ends exactly on its target, so the slot's sprite
		// is expected at zero scale.
		Assert.Equal(Vector3.zero, items.buttons[1].itemSprite.transform.localScale);
	}

	[Fact]
	public void Stage03BoxOpensWithAnItemThatIsKept()
	{
		StageScene.Build(3);
		Stage03Box box = Box();
		EscapeItemUseNotConsumption spot = Add<EscapeItemUseNotConsumption>("lock");
		spot.targetObj = box.gameObject;
		spot.targetMessage = "BoxOpen";
		Engine.Run(0.1f);
		ItemManager items = Items();
		items.GetItemInGame(0);

		Press(items.buttons[0]);
		Click(spot);
		Assert.True(box.openBox.activeSelf);
		Assert.False(box.closeBox.activeSelf);
		Assert.True(items.itemInButton[0]);
		Assert.Equal(99, items.GetButtonNow());
	}
}
