// Stand-in for Unity's UnityEngine.Object: names, "fake null" for destroyed objects, Destroy, Instantiate.
namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object o)
		{
			return (object)o != null && !o.destroyed;
		}

		public override bool Equals(object other)
		{
			return other is Object o ? this == o : other == null && destroyed;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override string ToString()
		{
			return name + " (" + GetType().FullName + ")";
		}

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0f);
		}

		public static void Destroy(Object obj, float t)
		{
			EngineHost.QueueDestroy(obj, t);
		}

		public static void DestroyImmediate(Object obj)
		{
			EngineHost.DestroyNow(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null)
			{
				// A child object marks its root here; Unity accepts only a root GameObject, or a
				// component on one, and ignores others with a warning.
				go.transform.root.gameObject.dontDestroyOnLoad = true;
			}
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (GameObject go in EngineHost.Objects())
			{
				if (go.activeInHierarchy)
				{
					T c = go.GetComponent<T>();
					if (c != null)
					{
						return c;
					}
				}
			}
			return null;
		}

		public static Object Instantiate(Object original)
		{
			return EngineHost.Clone(original);
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)EngineHost.Clone(original);
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return (T)EngineHost.Clone(original, position, rotation);
		}

		// Copy of a plain asset (Material, ...); GameObjects and Components are cloned by the host.
		internal Object ShallowCopy()
		{
			return (Object)MemberwiseClone();
		}
	}
}
