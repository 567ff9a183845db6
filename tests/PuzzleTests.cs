/*
 * Drives each stage's puzzle through taps and frames and checks when the GameManager's doorOpenOk
 * turns true: buttons pressed in order, panels set with items, pillars turned, camera turns
 * counted, buttons and lids, presses within a time limit, and a timed jewel. Clicks waits 0.6 s
 * (30 frames) after each tap, so the move that tap starts ends before the next one.
 */
using UnityEngine;
using Xunit;

public class PuzzleTests : SceneTest
{
	static void Clicks(Component target, int count)
	{
		for (int i = 0; i < count; i++)
		{
			Click(target);
			Engine.Run(0.6f);
		}
	}

	[Fact]
	public void Stage02OpensOnlyForTheButtonsInOrder()
	{
		GameManager manager = StageScene.Build(2);
		Stage02Button[] buttons = Program.Stage02Buttons();
		Engine.Run(0.1f);

		// This order is wrong because 2 and 3 are swapped.
		foreach (int i in new[] { 0, 1, 3, 2 })
		{
			Click(buttons[i]);
			Assert.True(Played("se_ItemUse"));
		}
		Engine.Run(0.6f);
		Assert.Equal(buttons[3].pushPosition, buttons[3].transform.position);
		// After the wrong order, button 3 is expected to rise again from its pushed place and the
		// door stays shut.
		Engine.Run(1.0f);
		Assert.Equal(new Vector3(3, 1, 3), buttons[3].transform.position);
		Assert.False(manager.doorOpenOk);

		// The last four taps run 0, 1, 2, 3; the extra tap on 0 before them does not spoil the
		// order, and the door opens only on the final tap.
		foreach (int i in new[] { 0, 0, 1, 2 })
		{
			Click(buttons[i]);
		}
		Assert.False(manager.doorOpenOk);
		Click(buttons[3]);
		Assert.True(manager.doorOpenOk);
	}

	[Fact]
	public void Stage04OpensWithPanelsOneTwoThreeInPlace()
	{
		GameManager manager = StageScene.Build(4);
		Stage04Manager stage = Add<Stage04Manager>("Stage04Manager");
		Stage04Panel[] slots = new Stage04Panel[3];
		for (int i = 0; i < 3; i++)
		{
			slots[i] = Add<Stage04Panel>("slot" + i);
			slots[i].panelPos = i;
			slots[i].stageManager = stage;
			slots[i].panels = new[] { StageScene.Hidden("panel1"), StageScene.Hidden("panel2"), StageScene.Hidden("panel3") };
		}
		Engine.Run(0.1f);
		ItemManager items = Items();
		for (int item = 1; item <= 3; item++)
		{
			items.GetItemInGame(item);
		}

		Press(items.buttons[1]);
		Click(slots[0]);
		Assert.True(slots[0].panels[0].activeSelf);
		Assert.False(items.itemInButton[1]);
		Press(items.buttons[2]);
		Click(slots[1]);
		// A second tap on the filled slot is expected to leave its panel hidden and to put item 2
		// back in its slot.
		Click(slots[1]);
		Assert.False(slots[1].panels[1].activeSelf);
		Assert.True(items.itemInButton[2]);
		Press(items.buttons[3]);
		Click(slots[2]);
		// Slot 1 is empty at this point, so the panels in slots 0 and 2 alone do not open the
		// door.
		Assert.False(manager.doorOpenOk);
		Press(items.buttons[2]);
		Click(slots[1]);
		Assert.True(manager.doorOpenOk);
	}

	[Fact]
	public void Stage05BoxOpensAfterTheFourthTurn()
	{
		GameManager manager = StageScene.Build(5);
		Transform camera = manager.camera.transform;
		Stage05Box box = Add<Stage05Box>("box");
		box.camera = camera.gameObject.AddComponent<CountRotations>();
		box.openBox = StageScene.Hidden("openBox");
		box.closeBox = new GameObject("closeBox");
		Engine.Run(0.1f);

		// Each turn is made in 30-degree steps of one frame each, so 1080 takes 36 steps; the box
		// must stay shut before each turn and open after the fourth.
		foreach (int degrees in new[] { 1080, -360, 360, 360 })
		{
			Assert.False(box.openBox.activeSelf);
			for (int turned = 0; turned < System.Math.Abs(degrees); turned += 30)
			{
				camera.eulerAngles = camera.eulerAngles + new Vector3(0, System.Math.Sign(degrees) * 30, 0);
				Engine.Run(0.02f);
			}
		}
		Assert.True(box.openBox.activeSelf);
		Assert.False(box.closeBox.activeSelf);
		Assert.True(Played("se_ItemUse"));
	}

	[Fact]
	public void Stage06PillarsTurnAndOpenAtTwoZeroTwoZero()
	{
		GameManager manager = StageScene.Build(6);
		Stage06Manager stage = Add<Stage06Manager>("Stage06Manager");
		Stage06Pillar[] pillars = new Stage06Pillar[4];
		for (int i = 0; i < 4; i++)
		{
			pillars[i] = Add<Stage06Pillar>("pillarButton" + i);
			pillars[i].panelPos = i;
			pillars[i].pillar = new GameObject("pillar" + i);
			pillars[i].stageManager = stage;
		}
		Engine.Run(0.1f);

		Click(pillars[0]);
		Click(pillars[0]);
		// The second tap comes while the first turn is still running and counts for nothing: after
		// 0.3 s the pillar stands at 90 with panelFlag 1.
		Engine.Run(0.3f);
		Assert.Equal(90, pillars[0].pillar.transform.eulerAngles.y);
		Assert.Equal(1, pillars[0].panelFlag);
		// Each counted tap is a quarter turn, so pillar 0 reaches 2, pillar 1 goes four taps back
		// to 0, pillar 2 reaches 2, and pillar 3 at 3 is not yet the 2, 0, 2, 0 that opens; one
		// more tap brings pillar 3 round to 0.
		Clicks(pillars[0], 1);
		Clicks(pillars[1], 4);
		Assert.Equal(0, pillars[1].pillar.transform.eulerAngles.y);
		Clicks(pillars[2], 2);
		Clicks(pillars[3], 3);
		Assert.False(manager.doorOpenOk);
		Clicks(pillars[3], 1);
		Assert.True(manager.doorOpenOk);
	}

	[Fact]
	public void Stage07OpensWhenTheButtonsArePressedAndTheLidsShut()
	{
		GameManager manager = StageScene.Build(7);
		Stage07Manager stage = Add<Stage07Manager>("Stage07Manager");
		Stage07Button[] buttons = new Stage07Button[3];
		Stage07Huta[] lids = new Stage07Huta[3];
		for (int i = 0; i < 3; i++)
		{
			buttons[i] = Add<Stage07Button>("button" + i);
			buttons[i].panelPos = i;
			buttons[i].pillar = new GameObject("buttonPart" + i);
			buttons[i].movePos = new Vector3(0, 0, 0.1f);
			buttons[i].mouseEff = StageScene.Hidden("mouseEff" + i);
			buttons[i].stageManager = stage;
			lids[i] = Add<Stage07Huta>("huta" + i);
			lids[i].panelPos = 3 + i;
			lids[i].pillar = new GameObject("lid" + i);
			lids[i].eyeEff = new[] { new GameObject("eye" + i) };
			lids[i].stageManager = stage;
		}
		Engine.Run(0.1f);

		Clicks(buttons[0], 1);
		Assert.Equal(buttons[0].movePos, buttons[0].pillar.transform.localPosition);
		Assert.True(buttons[0].mouseEff.activeSelf);
		Clicks(lids[0], 1);
		Assert.Equal(135, lids[0].pillar.transform.eulerAngles.y);
		Assert.False(lids[0].eyeEff[0].activeSelf);
		Clicks(lids[0], 1);
		Assert.Equal(0, lids[0].pillar.transform.eulerAngles.y);
		Assert.True(lids[0].eyeEff[0].activeSelf);
		Clicks(buttons[1], 1);
		Clicks(buttons[2], 1);
		// With all three buttons pressed, lid 1 is opened and shut again while lid 2 is left open,
		// so the door waits until lid 2 shuts.
		Clicks(lids[1], 2);
		Clicks(lids[2], 1);
		Assert.False(manager.doorOpenOk);
		Clicks(lids[2], 1);
		Assert.True(manager.doorOpenOk);
	}

	[Fact]
	public void Stage08OpensWhenAllThreeArePressedInTime()
	{
		GameManager manager = StageScene.Build(8);
		Stage08Manager stage = Add<Stage08Manager>("Stage08Manager");
		stage.time = 3;
		stage.buttons = new Stage08Button[3];
		stage.swords = new[] { Add<Stage08Sword>("sword") };
		stage.swords[0].rot = new Vector3(0, 0, 90);
		for (int i = 0; i < 3; i++)
		{
			stage.buttons[i] = Add<Stage08Button>("button" + i);
			stage.buttons[i].panelPos = i;
			stage.buttons[i].pillar = new GameObject("buttonPart" + i);
			stage.buttons[i].movePos = new Vector3(0, 0, 0.1f);
			stage.buttons[i].stageManager = stage;
		}
		Transform sword = stage.swords[0].transform;
		Engine.Run(0.1f);

		Click(stage.buttons[0]);
		// The first press starts the three-second limit, and one second later the sword's z angle
		// is expected between 60 and 75.
		Engine.Run(1.0f);
		Assert.InRange(sword.eulerAngles.z, 60, 75);
		Click(stage.buttons[1]);
		// Four seconds outlast the 3 s limit with only two buttons pressed, so the buttons and the
		// sword are expected back at zero.
		Engine.Run(4.0f);
		Assert.Equal(Vector3.zero, stage.buttons[0].pillar.transform.localPosition);
		Assert.Equal(Vector3.zero, sword.eulerAngles);
		// Three presses 0.6 s apart span 1.8 s, inside the 3 s limit, so the third press opens the
		// door.
		Clicks(stage.buttons[2], 1);
		Assert.False(manager.doorOpenOk);
		Clicks(stage.buttons[0], 1);
		Clicks(stage.buttons[1], 1);
		Assert.True(manager.doorOpenOk);
	}

	[Fact]
	public void Stage09JewelIsTakenOnlyWhenStoppedAtTheRightMoment()
	{
		StageScene.Build(9);
		Stage09ButtonStart start = Add<Stage09ButtonStart>("startButton");
		start.pillar = new GameObject("startPart");
		start.movePos = new Vector3(0, 0, 0.1f);
		Stage09jewel jewel = StageScene.Animated("jewel").AddComponent<Stage09jewel>();
		jewel.getJewel = StageScene.Hidden("getJewel");
		jewel.startButton = start;
		start.jewel = jewel;
		Stage09ButtonStop stop = Add<Stage09ButtonStop>("stopButton");
		stop.pillar = new GameObject("stopPart");
		stop.movePos = new Vector3(0, 0, 0.1f);
		stop.jewel = jewel;
		Engine.Run(0.1f);

		Click(start);
		Assert.True(jewel.animation.isPlaying);
		jewel.animation.Stop();
		// Once the jewel's animation has been stopped by hand, a second tap on start does not play
		// it again.
		Click(start);
		Assert.False(jewel.animation.isPlaying);
		jewel.SetNG();
		// Stopping at a bad moment gives no jewel and lets the stop button rise back; after Reset
		// and 0.3 s, start works again.
		Clicks(stop, 2);
		Assert.False(jewel.getJewel.activeSelf);
		Assert.Equal(Vector3.zero, stop.pillar.transform.localPosition);
		jewel.Reset();
		Engine.Run(0.3f);
		Click(start);
		Assert.True(jewel.animation.isPlaying);
		jewel.SetOK();
		Click(stop);
		Assert.True(jewel.getJewel.activeSelf);
		// The taken jewel is expected to be destroyed, which makes its reference compare equal to
		// null.
		Assert.True(jewel == null);
	}

	[Fact]
	public void Stage09OpensOnThreeFlagsWithinTheTime()
	{
		GameManager manager = StageScene.Build(9);
		Stage09Manager stage = Add<Stage09Manager>("Stage09Manager");
		stage.time = 2;
		Engine.Run(0.1f);

		stage.SetPanel(0, 1);
		stage.SetPanel(1, 1);
		// 2.1 s outlasts the 2 s limit, so the flags set for 0 and 1 no longer count once 2 is
		// set; set again within the limit, the three flags open the door.
		Engine.Run(2.1f);
		stage.SetPanel(2, 1);
		Assert.False(manager.doorOpenOk);
		stage.SetPanel(0, 1);
		stage.SetPanel(1, 1);
		Assert.True(manager.doorOpenOk);
	}
}
