// Stands in for the Unity 4 engine's UnityEngine.Object and GameObject: the objects of one scene,
// found by name, copied with their children and scripts, destroyed, and kept across levels as Unity does.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		/// <summary>
		/// Only a GameObject can be copied here; a component throws InvalidCastException. Unity's
		/// Instantiate also accepts a component and clones it together with its GameObject.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			return ((GameObject)original).Copy();
		}

		/// <summary>
		/// This stub destroys at once and accepts only GameObjects. Unity destroys after the
		/// current Update loop and also accepts components.
		/// </summary>
		public static void Destroy(Object obj)
		{
			((GameObject)obj).DestroyTree();
		}

		/// <summary>
		/// A component argument throws InvalidCastException here. Unity accepts a component and
		/// keeps its GameObject.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}

		// As in Unity, a destroyed object equals null.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : (object)a == (object)b;
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return base.Equals(other);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		internal bool kept;
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)Attach(new Transform());
			scene.Add(this);
		}

		public Transform transform { get; private set; }

		public Animation animation
		{
			get { return GetComponent<Animation>(); }
		}

		public bool activeSelf
		{
			get { return active; }
		}

		internal bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public static GameObject Find(string name)
		{
			return scene.Find(o => o.name == name && o.activeInHierarchy);
		}

		// A blank placeholder that is not in the scene, as an asset is not.
		internal static GameObject Asset(string name)
		{
			GameObject asset = new GameObject(name);
			scene.Remove(asset);
			return asset;
		}

		public T AddComponent<T>() where T : Component
		{
			T component = (T)Attach((Component)System.Activator.CreateInstance(typeof(T)));
			Behaviour script = component as Behaviour;
			if (script != null && activeInHierarchy)
			{
				script.SetLive(true);
			}
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)components.Find(c => c is T);
		}

		public void SetActive(bool value)
		{
			List<GameObject> tree = Tree();
			List<bool> before = tree.ConvertAll(o => o.activeInHierarchy);
			active = value;
			for (int i = 0; i < tree.Count; i++)
			{
				if (tree[i].activeInHierarchy != before[i])
				{
					tree[i].SetLive(!before[i]);
				}
			}
		}

		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (Component component in components.ToArray())
			{
				Behaviour script = component as Behaviour;
				received |= script != null && script.Call(methodName, value);
			}
			if (!received)
			{
				Debug.Log("SendMessage " + methodName + " has no receiver!");
			}
		}

		internal Component Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		internal List<GameObject> Tree()
		{
			List<GameObject> tree = new List<GameObject> { this };
			foreach (Transform child in transform.children)
			{
				tree.AddRange(child.gameObject.Tree());
			}
			return tree;
		}

		void SetLive(bool live)
		{
			foreach (Component component in components.ToArray())
			{
				Behaviour script = component as Behaviour;
				if (script != null)
				{
					script.SetLive(live);
				}
			}
		}

		internal void DestroyTree()
		{
			if (destroyed)
			{
				return;
			}
			List<GameObject> tree = Tree();
			foreach (GameObject o in tree)
			{
				if (o.activeInHierarchy)
				{
					o.SetLive(false);
				}
			}
			foreach (GameObject o in tree)
			{
				o.destroyed = true;
				o.components.ForEach(c => c.destroyed = true);
				scene.Remove(o);
			}
			transform.parent = null;
		}

		// Copies the object with its children and scripts; references to anything inside the original point at its copy.
		internal GameObject Copy()
		{
			Dictionary<object, object> copies = new Dictionary<object, object>();
			GameObject copy = CopyTree(copies, null);
			copy.name = name + "(Clone)";
			foreach (object o in copies.Values)
			{
				if (o is Component)
				{
					PointAtCopies((Component)o, copies);
				}
			}
			foreach (GameObject o in copy.Tree())
			{
				if (o.activeInHierarchy)
				{
					o.SetLive(true);
				}
			}
			return copy;
		}

		GameObject CopyTree(Dictionary<object, object> copies, Transform parent)
		{
			GameObject copy = new GameObject(name);
			copy.active = active;
			copies[this] = copy;
			copies[transform] = copy.transform;
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localEulerAngles = transform.localEulerAngles;
			copy.transform.localScale = transform.localScale;
			foreach (Component component in components)
			{
				if (component != transform)
				{
					copies[component] = copy.Attach(component.Clone());
				}
			}
			foreach (Transform child in transform.children)
			{
				child.gameObject.CopyTree(copies, copy.transform);
			}
			return copy;
		}

		static void PointAtCopies(Component component, Dictionary<object, object> copies)
		{
			for (System.Type type = component.GetType(); type != typeof(Object); type = type.BaseType)
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = field.GetValue(component);
					object copy;
					if (value != null && copies.TryGetValue(value, out copy))
					{
						field.SetValue(component, copy);
					}
					else if (value is Object[])
					{
						Object[] array = (Object[])((Object[])value).Clone();
						for (int i = 0; i < array.Length; i++)
						{
							if ((object)array[i] != null && copies.TryGetValue(array[i], out copy))
							{
								array[i] = (Object)copy;
							}
						}
						field.SetValue(component, array);
					}
				}
			}
		}
	}
}
