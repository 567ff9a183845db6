// Stands in for the Unity 4 engine's components: Component, Behaviour, MonoBehaviour with its life cycle,
// messages, Invoke and coroutines, Transform, and Animation, which records what plays since no clips exist here.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public Animation animation
		{
			get { return gameObject.animation; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		internal virtual Component Clone()
		{
			return (Component)MemberwiseClone();
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool awake;
		internal bool started;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled != value)
				{
					isEnabled = value;
					if (awake && gameObject.activeInHierarchy)
					{
						Call(value ? "OnEnable" : "OnDisable");
					}
				}
			}
		}

		internal bool live
		{
			get { return isEnabled && !destroyed && gameObject.activeInHierarchy; }
		}

		internal void SetLive(bool on)
		{
			if (on && !awake)
			{
				awake = true;
				Call("Awake");
			}
			if (isEnabled)
			{
				Call(on ? "OnEnable" : "OnDisable");
			}
		}

		// Calls the script's method of that name, whatever its access; false when it has none.
		internal bool Call(string methodName, object value = null)
		{
			MethodInfo method = Method(methodName);
			if (method == null)
			{
				return false;
			}
			method.Invoke(this, method.GetParameters().Length == 0 ? null : new object[] { value });
			return true;
		}

		internal MethodInfo Method(string methodName)
		{
			return GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		}

		internal override Component Clone()
		{
			Behaviour copy = (Behaviour)base.Clone();
			copy.awake = false;
			copy.started = false;
			return copy;
		}
	}

	public class MonoBehaviour : Behaviour
	{
		class Timer
		{
			public float at;
			public string methodName;
			public IEnumerator routine;
		}

		List<Timer> timers = new List<Timer>();

		public static void print(object message)
		{
			Debug.Log(message);
		}

		public void Invoke(string methodName, float time)
		{
			timers.Add(new Timer { at = Time.time + time, methodName = methodName });
		}

		/// <summary>
		/// This stub returns nothing, unlike Unity, which returns a Coroutine.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				timers.Add(new Timer { at = Time.time + (wait == null ? Time.deltaTime : wait.seconds), routine = routine });
			}
		}

		public void StartCoroutine(string methodName)
		{
			StartCoroutine((IEnumerator)Method(methodName).Invoke(this, null));
		}

		// Runs the invokes and coroutines whose time has come.
		internal void Resume()
		{
			foreach (Timer timer in timers.ToArray())
			{
				if (timer.at > Time.time + 0.001f || !live)
				{
					continue;
				}
				timers.Remove(timer);
				if (timer.routine != null)
				{
					StartCoroutine(timer.routine);
				}
				else
				{
					Call(timer.methodName);
				}
			}
		}

		internal override Component Clone()
		{
			MonoBehaviour copy = (MonoBehaviour)base.Clone();
			copy.timers = new List<Timer>();
			return copy;
		}
	}

	public class Transform : Component
	{
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;
		Vector3 angles;

		public Transform()
		{
			localScale = Vector3.one;
		}

		public Vector3 localPosition { get; set; }

		public Vector3 localScale { get; set; }

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if ((object)parentTransform != null)
				{
					parentTransform.children.Remove(this);
				}
				parentTransform = value;
				if ((object)value != null)
				{
					value.children.Add(this);
				}
			}
		}

		/// <summary>
		/// This stub adds only the parent's position and ignores its rotation and scale. Unity
		/// applies the parent's whole transform.
		/// </summary>
		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		// Read back within 0–360, as Unity gives them.
		public Vector3 localEulerAngles
		{
			get { return Wrap(angles); }
			set { angles = value; }
		}

		/// <summary>
		/// This stub adds the parent's angles axis by axis. Unity composes the two rotations
		/// instead.
		/// </summary>
		public Vector3 eulerAngles
		{
			get { return parent == null ? localEulerAngles : Wrap(parent.eulerAngles + angles); }
			set { angles = parent == null ? value : value - parent.eulerAngles; }
		}

		static Vector3 Wrap(Vector3 v)
		{
			return new Vector3(Wrap(v.x), Wrap(v.y), Wrap(v.z));
		}

		static float Wrap(float angle)
		{
			angle %= 360;
			return angle < 0 ? angle + 360 : angle;
		}
	}

	public class Animation : Component
	{
		string clip;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			Play(null);
		}

		/// <summary>
		/// No clip is played, so isPlaying stays true until Stop. In Unity it turns false when the
		/// clip ends.
		/// </summary>
		public void Play(string animation)
		{
			clip = animation;
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		public bool IsPlaying(string animation)
		{
			return isPlaying && clip == animation;
		}
	}
}
