// The start: plays stage02 as the engine would, sending the clicks a player makes, and prints what happens.
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		// Builds stage 2's scene objects first; the buttons are made separately by Stage02Buttons
		// below.
		GameManager manager = StageScene.Build(2);
		Stage02Button[] buttons = Stage02Buttons();
		Engine.Run(0.1f);

		// Each press is followed by 0.6 s of Engine.Run, so this sequence takes 2.4 s before the
		// positions are printed.
		Press(buttons, 1, 0, 2, 3);
		Debug.Log("Pressed 1,0,2,3; buttons at " + Positions(buttons));
		Engine.Run(1.5f);
		Debug.Log("Wrong order: after 1 s the buttons are back at " + Positions(buttons));

		Press(buttons, 0, 1, 2, 3);
		Debug.Log("Pressed 0,1,2,3; door's jewel shown: " + manager.door.jewelObj.activeSelf);

		// A click is imitated by sending OnMouseDown, the message Unity sends a script when its
		// object is clicked.
		manager.door.gameObject.SendMessage("OnMouseDown");
		Engine.Run(4.0f);
		Debug.Log("Door clicked; stageClear = " + PlayerPrefs.GetInt("stageClear") + ", level " + Application.loadedLevelName + " loaded");
	}

	/// <summary>
	/// Makes four Stage02Buttons that all share one Stage02Manager: button i rests at (i, 1, 3),
	/// has pushPosition 0.2 further along z, and has flagNum i.
	/// </summary>
	public static Stage02Button[] Stage02Buttons()
	{
		Stage02Manager stage = new GameObject("Stage02Manager").AddComponent<Stage02Manager>();
		stage.buttonObj = new Stage02Button[4];
		for (int i = 0; i < 4; i++)
		{
			stage.buttonObj[i] = new GameObject("button" + i).AddComponent<Stage02Button>();
			stage.buttonObj[i].transform.position = new Vector3(i, 1, 3);
			stage.buttonObj[i].pushPosition = new Vector3(i, 1, 3.2f);
			stage.buttonObj[i].manager = stage;
			stage.buttonObj[i].flagNum = i;
		}
		// This is the same array the manager holds in buttonObj, so the caller sees the very
		// buttons the manager drives.
		return stage.buttonObj;
	}

	/// <summary>
	/// Presses the buttons by index in the given order; an index outside 0–3 throws
	/// IndexOutOfRangeException.
	/// </summary>
	static void Press(Stage02Button[] buttons, params int[] order)
	{
		foreach (int i in order)
		{
			buttons[i].gameObject.SendMessage("OnMouseDown");
			Engine.Run(0.6f);
		}
	}

	static string Positions(Stage02Button[] buttons)
	{
		return string.Join(" ", System.Array.ConvertAll(buttons, b => b.transform.position.ToString()));
	}
}
