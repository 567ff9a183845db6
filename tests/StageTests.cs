/*
 * Tests the stage flow: the select screen built from a template panel, the door that clears a
 * stage and loads the next level, the hint shown in the device language, and the camera going to a
 * view spot and back. PlayerPrefs key stageClear rises to one past a cleared stage and is never
 * lowered.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

public class StageTests : SceneTest
{
	static GameObject Child(GameObject parent, string name)
	{
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		return child;
	}

	[Fact]
	public void StageSelectMakesTwentyPanelsAndOpensTheClearedOnes()
	{
		PlayerPrefs.SetInt("stageClear", 9);
		GameObject list = new GameObject("list");
		SelectPanelControl template = list.AddComponent<SelectPanelControl>();
		template.panelBg = Child(list, "bg").AddComponent<UISprite>();
		template.panelNumber = Child(list, "number").AddComponent<UILabel>();
		template.effObj = Child(list, "eff");
		SelectManager select = Add<SelectManager>("SelectManager");
		select.listObj = list;
		select.gridObj = Add<UIGrid>("Grid");
		Engine.Run(0.1f);

		SelectPanelControl[] panels = new SelectPanelControl[20];
		for (int i = 0; i < 20; i++)
		{
			// Panels are named by their two-digit index, 00 to 19, and numbered one higher, 01 to
			// 20.
			panels[i] = GameObject.Find(i.ToString("00")).GetComponent<SelectPanelControl>();
			Assert.Equal((i + 1).ToString("00"), panels[i].panelNumber.text);
			Assert.Equal(select.gridObj.transform, panels[i].transform.parent);
		}
		// The sprite and the lock do not follow each other: locked panel 14 still gets the G
		// sprite, while panel 15 keeps the template's unset name.
		Assert.Equal("stageSelect_btn_R", panels[7].panelBg.spriteName);
		Assert.Equal("stageSelect_btn_G", panels[8].panelBg.spriteName);
		Assert.Equal("stageSelect_btn_G", panels[14].panelBg.spriteName);
		Assert.Null(panels[15].panelBg.spriteName);
		Assert.True(panels[9].effObj.activeSelf);
		Assert.Equal(new Color(0.5f, 0.5f, 0.5f, 0.5f), panels[10].panelBg.color);
		Assert.Equal(new Color(0.5f, 0.5f, 0.5f, 0.5f), panels[10].panelNumber.color);
		Assert.False(panels[10].effObj.activeSelf);

		Press(panels[10]);
		// LoadLevel has not been called, so the name is still the null that Engine.Clear set.
		Assert.Null(Application.loadedLevelName);
		Press(panels[9]);
		Assert.Equal("stage09", Application.loadedLevelName);
	}

	[Fact]
	public void OpenDoorClearsTheStageAndLoadsTheNext()
	{
		GameManager manager = StageScene.Build(2);
		Transform camera = manager.camera.transform;
		// The camera starts at a yaw of 270, so its turn toward the goal can be caught midway.
		camera.eulerAngles = new Vector3(0, 270, 0);
		Engine.Run(0.1f);
		Assert.Null(GameObject.Find("tutorial_00"));
		Assert.True(Played("BGM"));

		Click(manager.door);
		Assert.False(manager.door.animation.isPlaying);
		manager.SetDoorOpen();
		Assert.True(manager.door.jewelObj.activeSelf);
		Click(manager.door);
		Assert.True(manager.door.animation.isPlaying);
		Assert.True(Played("se_doorOpen"));
		Assert.Equal(3, PlayerPrefs.GetInt("stageClear"));
		Engine.Run(0.5f);
		// Timeline from the tap: at 0.5 s the yaw is between 300 and 330, at 1.9 s the camera is
		// at its goal, the wipe starts between 1.9 and 2.1 s, and the level loads between 3.0 and
		// 3.2 s.
		Assert.InRange(camera.eulerAngles.y, 300, 330);
		Engine.Run(1.4f);
		Assert.Equal(manager.camera.goalPos, camera.position);
		Assert.Equal(Vector3.zero, camera.eulerAngles);
		Assert.False(manager.wipeAnim.animation.IsPlaying("wipe_in"));
		Engine.Run(0.2f);
		Assert.True(manager.wipeAnim.animation.IsPlaying("wipe_in"));
		Engine.Run(0.9f);
		Assert.Null(Application.loadedLevelName);
		Engine.Run(0.2f);
		Assert.Equal("stage03", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(0, 0, 1, "stage01")]
	[InlineData(2, 10, 10, "stage03")]
	[InlineData(19, 19, 20, "ending")]
	public void ClearRaisesStageClearAndLoadsTheNextOrTheEnding(int stage, int cleared, int expected, string level)
	{
		// stageClear becomes one past the stage when that is higher and is kept otherwise: 0
		// becomes 1, 10 stays 10 after stage 2, 19 becomes 20; after stage 19 the ending loads.
		PlayerPrefs.SetInt("stageClear", cleared);
		GameManager manager = StageScene.Build(stage);
		Engine.Run(0.1f);
		Assert.Equal(stage == 0, GameObject.Find("tutorial_00") != null);
		manager.SetDoorOpen();
		Click(manager.door);
		// 3.2 s covers the door sequence up to the level load, as timed in the door test above.
		Engine.Run(3.2f);
		Assert.Equal(expected, PlayerPrefs.GetInt("stageClear"));
		Assert.Equal(level, Application.loadedLevelName);
	}

	[Fact]
	public void HintShowsInTheDeviceLanguageAndAgainAtTheNextStart()
	{
		CultureInfo.CurrentUICulture = new CultureInfo("ja-JP");
		GameManager manager = StageScene.Build(3);
		Engine.Run(0.1f);
		manager.SetHint();
		Assert.Equal("動く物の周りの\n動かぬ物を見よ", GameObject.Find("HintLabel").GetComponent<UILabel>().text);
		Assert.Null(GameObject.Find("btn_HintVideo"));
		Assert.Equal(1, PlayerPrefs.GetInt("hint03"));
		Assert.DoesNotContain("has no receiver", Log);

		CultureInfo.CurrentUICulture = new CultureInfo("en-US");
		// Engine.Clear empties the scene but not PlayerPrefs, so hint03 stays 1 and the hint shows
		// again at start, this time in English.
		Engine.Clear();
		StageScene.Build(3);
		Engine.Run(0.1f);
		Assert.Equal("Behold the not moving around the moving", GameObject.Find("HintLabel").GetComponent<UILabel>().text);
	}

	[Fact]
	public void ViewSpotTakesTheCameraCloserAndBackReturnsIt()
	{
		GameManager manager = StageScene.Build(1);
		Transform camera = manager.camera.transform;
		camera.eulerAngles = new Vector3(0, 90, 0);
		EscapeViewControl spot = Add<EscapeViewControl>("spot");
		spot.viewPos = new Vector3(1, 1, 2);
		spot.viewRot = new Vector3(30, 0, 0);
		Engine.Run(0.1f);

		Click(spot);
		Engine.Run(0.6f);
		Assert.Equal(spot.viewPos, camera.position);
		Assert.Equal(spot.viewRot, camera.eulerAngles);
		Assert.Null(GameObject.Find("swipe_anim"));
		Click(spot);
		manager.camera.gameObject.SendMessage("BackCamera");
		// After BackCamera, 0.9 s brings the camera home, but swipe_anim is expected only after
		// 0.2 s more.
		Engine.Run(0.9f);
		Assert.Equal(new Vector3(0, 1.5f, 0), camera.position);
		Assert.Equal(new Vector3(0, 90, 0), camera.eulerAngles);
		Assert.Null(GameObject.Find("swipe_anim"));
		Engine.Run(0.2f);
		Assert.NotNull(GameObject.Find("swipe_anim"));

		// The spot still works once the camera is back.
		Click(spot);
		Engine.Run(0.6f);
		Assert.Equal(spot.viewPos, camera.position);
	}
}
