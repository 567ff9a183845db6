using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene and empty PlayerPrefs, and reads what the game logs.
public abstract class SceneTest : IDisposable
{
	StringWriter log = new StringWriter();
	TextWriter console = Console.Out;
	/// <summary>
	/// Tests set the UI culture to choose a language; Dispose restores it.
	/// </summary>
	CultureInfo culture = CultureInfo.CurrentUICulture;

	protected SceneTest()
	{
		// All state here is static, which is why tests do not run in parallel.
		Engine.Clear();
		PlayerPrefs.DeleteAll();
		Console.SetOut(log);
	}

	public void Dispose()
	{
		Console.SetOut(console);
		CultureInfo.CurrentUICulture = culture;
	}

	protected string Log
	{
		get { return log.ToString(); }
	}

	// A tap on a 3-D object, as the engine sends it.
	protected static void Click(Component target)
	{
		target.gameObject.SendMessage("OnMouseDown");
	}

	// A tap on an NGUI button.
	protected static void Press(Component target)
	{
		target.gameObject.SendMessage("OnClick");
	}

	protected static bool Played(string sound)
	{
		// A played sound leaves a clone of its object in the scene.
		return GameObject.Find(sound + "(Clone)") != null;
	}

	protected static ItemManager Items()
	{
		return GameObject.Find("ItemManager").GetComponent<ItemManager>();
	}

	protected static T Add<T>(string name) where T : Component
	{
		return new GameObject(name).AddComponent<T>();
	}
}
