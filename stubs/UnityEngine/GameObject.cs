// Stand-in for Unity's GameObject: components, active state, tags, lookup by name and tag.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal Transform transformComponent;
		internal EngineHost.State state;
		internal bool dontDestroyOnLoad;
		bool selfActive = true;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			EngineHost.Created(this);
		}

		public Transform transform { get { return transformComponent; } }

		public GameObject gameObject { get { return this; } }

		public string tag { get; set; } = "Untagged";

		public bool activeSelf { get { return selfActive; } }

		public bool activeInHierarchy
		{
			get { return selfActive && state != EngineHost.State.Asset && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (selfActive == value)
			{
				return;
			}
			bool was = activeInHierarchy;
			selfActive = value;
			if (state == EngineHost.State.Live && was != activeInHierarchy)
			{
				if (value)
				{
					EngineHost.Activate(this);
				}
				else
				{
					EngineHost.Deactivate(this);
				}
			}
		}

		public void SetActiveRecursively(bool state)
		{
			foreach (Transform t in GetComponentsInChildren<Transform>(true))
			{
				t.gameObject.SetActive(state);
			}
		}

		public T AddComponent<T>() where T : Component
		{
			T c = (T)System.Activator.CreateInstance(typeof(T), true);
			Attach(c);
			return c;
		}

		// A RectTransform takes the place of the Transform, as in Unity.
		internal void Attach(Component c)
		{
			c.gameObject = this;
			if (c is Transform t)
			{
				if (transformComponent != null)
				{
					t.TakeOver(transformComponent);
					components[0] = t;
					transformComponent.destroyed = true;
				}
				else
				{
					components.Add(t);
				}
				transformComponent = t;
				return;
			}
			components.Add(c);
			if (state == EngineHost.State.Live && activeInHierarchy && c is MonoBehaviour mb)
			{
				EngineHost.Enable(mb);
			}
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
			{
				if (c is T t && !c.destroyed)
				{
					return t;
				}
			}
			return default(T);
		}

		public T[] GetComponentsInChildren<T>()
		{
			return GetComponentsInChildren<T>(false);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> found = new List<T>();
			Collect(this, includeInactive, found);
			return found.ToArray();
		}

		static void Collect<T>(GameObject go, bool includeInactive, List<T> found)
		{
			if (!includeInactive && !go.selfActive)
			{
				return;
			}
			foreach (Component c in go.components)
			{
				if (c is T t && !c.destroyed)
				{
					found.Add(t);
				}
			}
			foreach (Transform child in go.transform.children)
			{
				Collect(child.gameObject, includeInactive, found);
			}
		}

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			// Here the message also reaches inactive objects. Unity sends no messages to inactive
			// objects.
			foreach (Component c in components.ToArray())
			{
				if (c is MonoBehaviour mb && !mb.destroyed)
				{
					received |= EngineHost.Call(mb, methodName, value);
				}
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
			{
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
			}
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject go in EngineHost.Objects())
			{
				// The whole name is compared here. Unity's Find reads a name containing '/' as a
				// hierarchy path.
				if (go.name == name && go.activeInHierarchy)
				{
					return go;
				}
			}
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (GameObject go in EngineHost.Objects())
			{
				// A tag that is not defined gives null in this stub, unlike Unity, which throws.
				if (go.tag == tag && go.activeInHierarchy)
				{
					return go;
				}
			}
			return null;
		}
	}
}
