// Builds what a stage's scene holds, as the game's scene files do: the objects that GameManager.Start finds,
// the GameManager with its door, camera and wipe, and the item bar.
using UnityEngine;

public static class StageScene
{
	/// <summary>
	/// The objects made before GameManager exist when it is added. In the stub, AddComponent runs
	/// Awake and OnEnable at once but not Start, so the fields set after it below are in place only
	/// for Start and later calls.
	/// </summary>
	public static GameManager Build(int stageNumber)
	{
		new GameObject("tutorial_00");
		new GameObject("HintLabel").AddComponent<UILabel>();
		new GameObject("swipe_anim");
		new GameObject("CalneniaLocalizeRoot").AddComponent<CalneniaLocalizeRoot>();
		GameObject videoButton = new GameObject("btn_HintVideo");
		videoButton.AddComponent<CalneniaTapjoyVideoButton>();
		// UI_Game's CalneniaTapjoyCheckVideo gets a reference to the hint video button made just
		// above.
		new GameObject("UI_Game").AddComponent<CalneniaTapjoyCheckVideo>().videoButton = videoButton;
		ItemBar(6);
		GameManager manager = new GameObject("GameManager").AddComponent<GameManager>();
		manager.stageNumber = stageNumber;
		manager.door = Animated("door").AddComponent<EscapeDoorControl>();
		// The jewel starts inactive; Program reads its activeSelf to see whether the door has
		// shown it.
		manager.door.jewelObj = Hidden("jewel");
		manager.camera = new GameObject("Main Camera").AddComponent<EscapeCameraControl>();
		manager.camera.transform.position = new Vector3(0, 1.5f, 0);
		manager.camera.cameraChangeSpeed = 0.5f;
		// The camera starts at (0, 1.5, 0); its goal lies 4 units ahead along z.
		manager.camera.goalPos = new Vector3(0, 1.5f, 4);
		manager.camera.cameraGoalSpeed = 1.0f;
		manager.wipeAnim = Animated("wipe");
		return manager;
	}

	/// <summary>
	/// Makes an inactive object; the stub's GameObject.Find skips inactive objects, so Find cannot
	/// return it.
	/// </summary>
	public static GameObject Hidden(string name)
	{
		GameObject o = new GameObject(name);
		o.SetActive(false);
		return o;
	}

	/// <summary>
	/// Gives the object an Animation component, so its animation property is not null.
	/// </summary>
	public static GameObject Animated(string name)
	{
		GameObject o = new GameObject(name);
		o.AddComponent<Animation>();
		return o;
	}

	/// <summary>
	/// Fills the item bar's parallel arrays with one entry per slot. Each button knows the manager
	/// and its own index, and itemInButton starts all false. For example, slots = 6 gives
	/// itemButton0 to itemButton5.
	/// </summary>
	static void ItemBar(int slots)
	{
		ItemManager items = new GameObject("ItemManager").AddComponent<ItemManager>();
		items.buttons = new ItemButton[slots];
		items.buttonSelectEff = new GameObject[slots];
		items.itemInButton = new bool[slots];
		for (int i = 0; i < slots; i++)
		{
			items.buttons[i] = new GameObject("itemButton" + i).AddComponent<ItemButton>();
			items.buttons[i].manager = items;
			items.buttons[i].buttonNum = i;
			items.buttons[i].itemSprite = Animated("itemSprite" + i);
			items.buttonSelectEff[i] = Animated("buttonSelectEff" + i);
		}
	}
}
