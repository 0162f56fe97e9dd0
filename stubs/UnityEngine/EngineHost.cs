// Host side, not part of Unity's API: stands in for the Unity player. It keeps the scene's objects, sends the
// messages (Awake, OnEnable, Start, FixedUpdate, Update, LateUpdate, OnGUI, OnDisable, OnDestroy, triggers),
// moves rigidbodies by their velocity, runs Invoke timers and coroutines, destroys, instantiates, loads registered
// scenes and builds registered prefabs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

#pragma warning disable SYSLIB0050 // the [Serializable]/[NonSerialized] flags are Unity's copy rule here

namespace UnityEngine
{
	public static class EngineHost
	{
		internal enum State
		{
			Asset,
			Pending,
			Live
		}

		sealed class Timer
		{
			public MonoBehaviour target;
			public string method;
			public float due;
			public float repeat;
		}

		sealed class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public float due;
			public int frame;
		}

		public static string ResourcesFolder = Path.Combine(AppContext.BaseDirectory, "Resources");
		public static string PrefsFile;

		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly Dictionary<string, Func<GameObject>> prefabs = new Dictionary<string, Func<GameObject>>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<GameObject> pending = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Timer> invokes = new List<Timer>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
		static int deferDepth, assetDepth, frame;
		static bool inFrame, loading;
		static string sceneToLoad;

		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray())
			{
				if (go.transform.parent == null)
				{
					DestroyNow(go);
				}
			}
			objects.Clear();
			pending.Clear();
			behaviours.Clear();
			invokes.Clear();
			routines.Clear();
			destroys.Clear();
			PlayerPrefs.Clear();
			Resources.loaded.Clear();
			Input.keysDown.Clear();
			Input.mouseDown.Clear();
			Time.timeScale = 1f;
			Time.time = Time.deltaTime = Time.unscaledDeltaTime = Time.realtimeSinceStartup = 0f;
			Application.loadedLevelName = "";
			deferDepth = assetDepth = frame = 0;
			inFrame = loading = false;
			sceneToLoad = null;
			SDKManager.RewardAdReady = SDKManager.PurchasesPay = false;
		}

		public static void RegisterScene(string name, Action build)
		{
			scenes[name] = build;
		}

		public static void RegisterPrefab(string path, Func<GameObject> build)
		{
			prefabs[path] = build;
		}

		public static void LoadScene(string name)
		{
			sceneToLoad = null;
			if (!scenes.TryGetValue(name, out Action build))
			{
				Debug.LogError("Scene '" + name + "' is not registered");
				return;
			}
			loading = true;
			foreach (GameObject go in objects.ToArray())
			{
				if (go.transform.parent == null && !go.dontDestroyOnLoad && !go.destroyed)
				{
					DestroyNow(go);
				}
			}
			MonoBehaviour[] survivors = behaviours.ToArray();
			Application.loadedLevelName = name;
			deferDepth++;
			try
			{
				build();
			}
			finally
			{
				EndDefer();
			}
			foreach (MonoBehaviour mb in survivors)
			{
				if (mb.onEnableCalled)
				{
					Send(mb, "OnLevelWasLoaded");
				}
			}
			loading = false;
			if (sceneToLoad != null && !inFrame)
			{
				LoadScene(sceneToLoad);
			}
		}

		// SceneManager.LoadScene: at the end of the frame inside one, else now.
		internal static void RequestLoad(string name)
		{
			if (inFrame || loading)
			{
				sceneToLoad = name;
			}
			else
			{
				LoadScene(name);
			}
		}

		public static void Step(float dt)
		{
			inFrame = true;
			ProcessDestroys();
			frame++;
			Time.unscaledDeltaTime = dt;
			Time.realtimeSinceStartup += dt;
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;
			Starts();
			// FixedUpdate runs once per Step, whatever dt is, with the frame's Time.deltaTime.
			// Unity runs it zero or more times per frame on its fixed timestep, and there
			// Time.deltaTime reads Time.fixedDeltaTime.
			if (Time.timeScale > 0f)
			{
				Broadcast("FixedUpdate");
				MoveBodies();
			}
			Starts();
			Broadcast("Update");
			RunInvokes();
			RunRoutines();
			Broadcast("LateUpdate");
			// OnGUI is sent once per Step. Unity may call it several times per frame, once for
			// each GUI event such as layout and repaint.
			Broadcast("OnGUI");
			ProcessDestroys();
			Input.keysDown.Clear();
			Input.mouseDown.Clear();
			inFrame = false;
			if (sceneToLoad != null)
			{
				LoadScene(sceneToLoad);
			}
		}

		// The physics step: each active non-kinematic body moves by its velocity (no colliders stop it; a frozen Y keeps
		// its height).
		static void MoveBodies()
		{
			foreach (GameObject go in objects)
			{
				Rigidbody body = go.GetComponent<Rigidbody>();
				if (body != null && !body.isKinematic && go.activeInHierarchy)
				{
					Vector3 move = body.velocity * Time.deltaTime;
					move.y = (body.constraints & RigidbodyConstraints.FreezePositionY) != 0 ? 0f : move.y;
					go.transform.position += move;
				}
			}
		}

		public static void Run(float seconds, float dt = 0.02f)
		{
			for (int i = (int)Math.Round(seconds / dt); i > 0; i--)
			{
				Step(dt);
			}
		}

		public static void KeyDown(KeyCode key)
		{
			Input.keysDown.Add(key);
		}

		public static void MouseDown(int button)
		{
			Input.mouseDown.Add(button);
		}

		public static void Trigger(GameObject a, GameObject b, bool enter)
		{
			string message = enter ? "OnTriggerEnter" : "OnTriggerExit";
			// Unity sends trigger messages only from physics contacts between colliders where a
			// rigidbody is involved. Here any two objects get them, and a Collider is added first
			// where one is missing.
			Collider ca = a.GetComponent<Collider>() ?? a.AddComponent<Collider>();
			Collider cb = b.GetComponent<Collider>() ?? b.AddComponent<Collider>();
			SendAll(a, message, cb);
			SendAll(b, message, ca);
		}

		public static void SetVisible(GameObject go, bool visible)
		{
			SendAll(go, visible ? "OnBecameVisible" : "OnBecameInvisible", null);
		}

		public static GameObject Find(string name)
		{
			return objects.Find(go => go.name == name && !go.destroyed);
		}

		// The live objects without a parent, in creation order (DontDestroyOnLoad ones too).
		public static GameObject[] Roots()
		{
			return objects.Where(go => go.transform.parent == null).ToArray();
		}

		internal static List<GameObject> Objects()
		{
			return objects;
		}

		internal static void Created(GameObject go)
		{
			go.state = assetDepth > 0 ? State.Asset : deferDepth > 0 ? State.Pending : State.Live;
			(go.state == State.Pending ? pending : go.state == State.Live ? objects : null)?.Add(go);
		}

		// Objects made while deferDepth > 0 get their messages together when the outermost build ends.
		static void EndDefer()
		{
			if (--deferDepth > 0)
			{
				return;
			}
			GameObject[] batch = pending.ToArray();
			HashSet<GameObject> inBatch = new HashSet<GameObject>(batch);
			pending.Clear();
			foreach (GameObject go in batch)
			{
				go.state = State.Live;
				objects.Add(go);
			}
			foreach (GameObject go in batch)
			{
				if (!go.destroyed && (go.transform.parent == null || !inBatch.Contains(go.transform.parent.gameObject)))
				{
					Activate(go);
				}
			}
		}

		internal static Object BuildPrefab(string path)
		{
			if (!prefabs.TryGetValue(path, out Func<GameObject> build))
			{
				return null;
			}
			assetDepth++;
			try
			{
				return build();
			}
			finally
			{
				assetDepth--;
			}
		}

		internal static bool HasPrefabFolder(string path)
		{
			string folder = path.Substring(0, Math.Max(path.LastIndexOf('/'), 0));
			return prefabs.Keys.Any(k => k.Substring(0, Math.Max(k.LastIndexOf('/'), 0)) == folder);
		}

		internal static void Activate(GameObject go)
		{
			if (!go.activeInHierarchy)
			{
				return;
			}
			foreach (Component c in go.components.ToArray())
			{
				if (c is MonoBehaviour mb && !mb.destroyed)
				{
					Enable(mb);
				}
			}
			foreach (Transform child in go.transform.children.ToArray())
			{
				if (child.gameObject.state == State.Live)
				{
					Activate(child.gameObject);
				}
			}
		}

		internal static void Deactivate(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
			{
				if (c is MonoBehaviour mb)
				{
					Disable(mb);
					routines.RemoveAll(r => r.owner == mb);
				}
			}
			foreach (Transform child in go.transform.children.ToArray())
			{
				Deactivate(child.gameObject);
			}
		}

		// Awake once (even when disabled), then OnEnable if enabled; the object is live and active.
		internal static void Enable(MonoBehaviour mb)
		{
			if (!mb.awoken)
			{
				mb.awoken = true;
				behaviours.Add(mb);
				Send(mb, "Awake");
			}
			if (mb.enabled && !mb.onEnableCalled && !mb.destroyed && mb.gameObject.activeInHierarchy)
			{
				mb.onEnableCalled = true;
				Send(mb, "OnEnable");
			}
		}

		internal static void Disable(MonoBehaviour mb)
		{
			if (mb.onEnableCalled)
			{
				mb.onEnableCalled = false;
				Send(mb, "OnDisable");
			}
		}

		static void Starts()
		{
			foreach (MonoBehaviour mb in behaviours.ToArray())
			{
				if (!mb.started && mb.onEnableCalled && !mb.destroyed)
				{
					mb.started = true;
					Send(mb, "Start");
				}
			}
		}

		static void Broadcast(string message)
		{
			foreach (MonoBehaviour mb in behaviours.ToArray())
			{
				if (mb.started && mb.onEnableCalled && !mb.destroyed)
				{
					Send(mb, message);
				}
			}
		}

		static void SendAll(GameObject go, string message, object arg)
		{
			foreach (Component c in go.components.ToArray())
			{
				// Only behaviours that are enabled and not destroyed get these messages here.
				// Unity also sends trigger messages to disabled MonoBehaviours.
				if (c is MonoBehaviour mb && mb.onEnableCalled && !mb.destroyed)
				{
					Call(mb, message, arg);
				}
			}
		}

		// The named method of the class or a base (any access), taking argCount parameters; the most derived wins.
		static MethodInfo Method(Type type, string name, int argCount)
		{
			if (!methods.TryGetValue((type, name, argCount), out MethodInfo found))
			{
				for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				{
					found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == argCount && !m.IsGenericMethodDefinition);
				}
				methods[(type, name, argCount)] = found;
			}
			return found;
		}

		static bool Send(MonoBehaviour mb, string message)
		{
			MethodInfo m = Method(mb.GetType(), message, 0);
			return m != null && Invoke(mb, m, null);
		}

		// A message with one argument, or the parameterless form of the method.
		internal static bool Call(MonoBehaviour mb, string message, object arg)
		{
			MethodInfo m = Method(mb.GetType(), message, 1);
			return m != null ? Invoke(mb, m, new[] { arg }) : Send(mb, message);
		}

		// Like Unity, an exception in a message is logged and the frame goes on.
		static bool Invoke(MonoBehaviour mb, MethodInfo m, object[] args)
		{
			try
			{
				m.Invoke(mb, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(mb.GetType().Name + "." + m.Name + ": " + e.InnerException);
			}
			return true;
		}

		internal static void AddInvoke(MonoBehaviour mb, string method, float time, float repeat)
		{
			invokes.Add(new Timer { target = mb, method = method, due = Time.time + time, repeat = repeat });
		}

		static void RunInvokes()
		{
			foreach (Timer t in invokes.Where(t => t.due <= Time.time).OrderBy(t => t.due).ToArray())
			{
				if (t.target.destroyed || !invokes.Contains(t))
				{
					invokes.Remove(t);
					continue;
				}
				if (t.repeat > 0f)
				{
					t.due += t.repeat;
				}
				else
				{
					invokes.Remove(t);
				}
				if (!Send(t.target, t.method))
				{
					Debug.LogError("Trying to Invoke method: " + t.target.GetType().Name + "." + t.method + " couldn't be called.");
				}
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour mb, string method)
		{
			MethodInfo m = Method(mb.GetType(), method, 0);
			if (m == null || !mb.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine '" + method + "' couldn't be started on " + mb.name);
				return null;
			}
			Routine r = new Routine { owner = mb, steps = (IEnumerator)m.Invoke(mb, null) };
			if (Advance(r))
			{
				routines.Add(r);
			}
			return new Coroutine();
		}

		// Runs the coroutine to its next yield: null waits a frame, WaitForSeconds scaled time.
		static bool Advance(Routine r)
		{
			try
			{
				if (!r.steps.MoveNext())
				{
					return false;
				}
			}
			catch (Exception e)
			{
				Debug.LogError(e);
				return false;
			}
			r.frame = frame;
			// Any yield other than WaitForSeconds waits one frame here. Unity waits on a yielded
			// Coroutine until it finishes, and on WaitForEndOfFrame until the frame ends.
			r.due = Time.time + (r.steps.Current is WaitForSeconds w ? w.seconds : 0f);
			return true;
		}

		static void RunRoutines()
		{
			foreach (Routine r in routines.ToArray())
			{
				if (r.owner.destroyed || !routines.Contains(r))
				{
					routines.Remove(r);
				}
				else if (r.frame < frame && r.due <= Time.time && !Advance(r))
				{
					routines.Remove(r);
				}
			}
		}

		internal static void QueueDestroy(Object obj, float t)
		{
			if ((object)obj != null)
			{
				destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
			}
		}

		static void ProcessDestroys()
		{
			foreach (KeyValuePair<Object, float> d in destroys.ToArray())
			{
				if (d.Value <= Time.time)
				{
					destroys.Remove(d);
					DestroyNow(d.Key);
				}
			}
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj == null)
			{
				return;
			}
			if (obj is GameObject go)
			{
				go.transform.parent?.children.Remove(go.transform);
				DestroyTree(go);
			}
			else if (obj is Transform)
			{
				Debug.LogError("Destroying the transform component is not allowed.");
			}
			else if (obj is Component c)
			{
				if (c is MonoBehaviour mb)
				{
					Disable(mb);
					if (mb.awoken)
					{
						Send(mb, "OnDestroy");
					}
					behaviours.Remove(mb);
				}
				c.gameObject.components.Remove(c);
				c.destroyed = true;
			}
			else
			{
				obj.destroyed = true;
			}
		}

		static void DestroyTree(GameObject go)
		{
			foreach (Component c in go.components)
			{
				if (c is MonoBehaviour mb)
				{
					Disable(mb);
				}
			}
			foreach (Transform child in go.transform.children.ToArray())
			{
				DestroyTree(child.gameObject);
			}
			foreach (Component c in go.components.ToArray())
			{
				if (c is MonoBehaviour mb && mb.awoken)
				{
					Send(mb, "OnDestroy");
					behaviours.Remove(mb);
				}
				c.destroyed = true;
			}
			go.destroyed = true;
			objects.Remove(go);
			pending.Remove(go);
		}

		internal static Object Clone(Object original)
		{
			return Clone(original, null, null);
		}

		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			if (original == null)
			{
				throw new ArgumentException("The Object you want to instantiate is null.");
			}
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			if (source == null)
			{
				Object copy = original.ShallowCopy();
				copy.name = original.name + "(Clone)";
				return copy;
			}
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			deferDepth++;
			try
			{
				GameObject root = CopyTree(source, null, map);
				root.name = source.name + "(Clone)";
				if (position != null)
				{
					root.transform.position = position.Value;
					root.transform.rotation = rotation.Value;
				}
				foreach (KeyValuePair<object, object> kv in map.ToArray())
				{
					if (kv.Key is Component)
					{
						CopyFields(kv.Key, kv.Value, map);
					}
				}
			}
			finally
			{
				EndDefer();
			}
			return (Object)map[original];
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<object, object> map)
		{
			GameObject go = new GameObject(source.name);
			map[source] = go;
			go.tag = source.tag;
			go.SetActive(source.activeSelf);
			foreach (Component c in source.components)
			{
				Component copy = c.GetType() == typeof(Transform) ? go.transform : (Component)Activator.CreateInstance(c.GetType(), true);
				if (copy != go.transform)
				{
					go.Attach(copy);
				}
				map[c] = copy;
				if (c is Behaviour b)
				{
					((Behaviour)copy).enabled = b.enabled;
				}
			}
			go.transform.SetParent(parent, false);
			go.transform.localPosition = source.transform.localPosition;
			go.transform.localRotation = source.transform.localRotation;
			go.transform.localScale = source.transform.localScale;
			foreach (Transform child in source.transform.children)
			{
				CopyTree(child.gameObject, go.transform, map);
			}
			return go;
		}

		// Unity's copy: the game's public or [SerializeField] fields of serializable types; every field of the
		// engine and third-party stand-ins. Outside objects are shared, objects of the copied tree remapped.
		static void CopyFields(object source, object copy, Dictionary<object, object> map)
		{
			for (Type t = source.GetType(); t != typeof(object) && t != typeof(Transform) && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
			{
				bool stub = t.Assembly == typeof(Object).Assembly;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (stub || (f.IsPublic || f.IsDefined(typeof(SerializeField))) && (f.Attributes & FieldAttributes.NotSerialized) == 0 && !f.IsInitOnly && Serialized(f.FieldType))
					{
						f.SetValue(copy, CopyValue(f.GetValue(source), map));
					}
				}
			}
		}

		static bool Serialized(Type t)
		{
			if (t.IsArray)
			{
				return Serialized(t.GetElementType());
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				return Serialized(t.GetGenericArguments()[0]);
			}
			return t.IsValueType || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || PlainSerialized(t);
		}

		// [Serializable] classes of the game (and UnityEvents): copied into the clone, not shared.
		static bool PlainSerialized(Type t)
		{
			return typeof(Events.UnityEventBase).IsAssignableFrom(t)
				|| (t.Attributes & TypeAttributes.Serializable) != 0 && t.Assembly != typeof(object).Assembly && !typeof(Delegate).IsAssignableFrom(t);
		}

		static object CopyValue(object v, Dictionary<object, object> map)
		{
			if (v == null || v is string || v.GetType().IsValueType)
			{
				return v;
			}
			if (map.TryGetValue(v, out object mapped))
			{
				return mapped;
			}
			if (v is Object)
			{
				return v;
			}
			if (v is Delegate d)
			{
				Delegate result = null;
				foreach (Delegate one in d.GetInvocationList())
				{
					result = Delegate.Combine(result, one.Target != null && map.TryGetValue(one.Target, out object target) ? Delegate.CreateDelegate(one.GetType(), target, one.Method) : one);
				}
				return result;
			}
			Type t = v.GetType();
			if (v is Array a)
			{
				Array na = (Array)a.Clone();
				for (int i = 0; i < na.Length; i++)
				{
					na.SetValue(CopyValue(a.GetValue(i), map), i);
				}
				return na;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList nl = (IList)Activator.CreateInstance(t);
				foreach (object item in (IList)v)
				{
					nl.Add(CopyValue(item, map));
				}
				return nl;
			}
			if (!PlainSerialized(t))
			{
				return v;
			}
			object copy = Activator.CreateInstance(t, true);
			map[v] = copy;
			CopyFields(v, copy, map);
			return copy;
		}
	}
}
