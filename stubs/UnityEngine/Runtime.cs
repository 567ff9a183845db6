// Stands in for the Unity 4 engine's values and services: Vector3, Color, Mathf, Time, PlayerPrefs (in memory),
// Resources (blank placeholders, as sounds and music are art), Application, Debug (standard output) and WaitForSeconds;
// and, as the host's part, Engine, which runs the frames and clears the scene for the example and the tests.
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero
		{
			get { return new Vector3(0, 0, 0); }
		}

		public static Vector3 one
		{
			get { return new Vector3(1, 1, 1); }
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Mathf
	{
		public static float Abs(float f)
		{
			return System.Math.Abs(f);
		}
	}

	public static class Time
	{
		internal static int frame;

		/// <summary>
		/// Fixed at 0.02 s here; in Unity it is the length of the last frame.
		/// </summary>
		public static float deltaTime
		{
			get { return 0.02f; }
		}

		public static float time
		{
			get { return frame * deltaTime; }
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		public static void DeleteAll()
		{
			ints.Clear();
		}
	}

	public static class Resources
	{
		public static Object Load(string path)
		{
			return GameObject.Asset(path);
		}
	}

	public enum SystemLanguage
	{
		English,
		Japanese
	}

	public enum RuntimePlatform
	{
		Android,
		IPhonePlayer
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		// The device the game runs on; a phone, Android unless set.
		public static RuntimePlatform platform { get; set; }

		/// <summary>
		/// Read from the current UI culture here; Unity asks the device.
		/// </summary>
		public static SystemLanguage systemLanguage
		{
			get { return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ja" ? SystemLanguage.Japanese : SystemLanguage.English; }
		}

		// Destroys what DontDestroyOnLoad does not keep; the level's scene itself is the editor's and is not built here.
		public static void LoadLevel(string name)
		{
			// Objects go at once here, while Unity loads the level at the end of the frame.
			foreach (GameObject o in GameObject.scene.ToArray())
			{
				if (o.transform.parent == null && !o.kept)
				{
					Object.Destroy(o);
				}
			}
			loadedLevelName = name;
			Debug.Log("Application: level " + name + " loaded");
		}

		public static void OpenURL(string url)
		{
			Debug.Log("Application: open " + url);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			System.Console.WriteLine(message);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	// The host's part: runs frames of Time.deltaTime as the engine would, and clears the scene.
	public static class Engine
	{
		public static void Run(float seconds)
		{
			int frames = System.Math.Max(1, (int)System.Math.Round(seconds / Time.deltaTime));
			for (int i = 0; i < frames; i++)
			{
				Frame();
			}
		}

		public static void Clear()
		{
			foreach (GameObject o in GameObject.scene.ToArray())
			{
				Object.Destroy(o);
			}
			Time.frame = 0;
			Application.loadedLevelName = null;
			Application.platform = RuntimePlatform.Android;
		}

		static void Frame()
		{
			Time.frame++;
			foreach (MonoBehaviour script in LiveScripts())
			{
				if (script.live && !script.started)
				{
					script.started = true;
					script.Call("Start");
				}
			}
			foreach (MonoBehaviour script in LiveScripts())
			{
				if (script.live)
				{
					script.Call("Update");
				}
			}
			foreach (MonoBehaviour script in LiveScripts())
			{
				script.Resume();
			}
		}

		static List<MonoBehaviour> LiveScripts()
		{
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject o in GameObject.scene.ToArray())
			{
				foreach (Component component in o.components)
				{
					MonoBehaviour script = component as MonoBehaviour;
					if (script != null && script.live)
					{
						scripts.Add(script);
					}
				}
			}
			return scripts;
		}
	}
}
