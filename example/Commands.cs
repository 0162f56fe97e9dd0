// The example's commands, one a line; Program reads them from stdin and the tests run them too. Run returns the
// text printed (Debug.Log output included).
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

/// <summary>
/// Every command goes through Run, which captures what is printed; Execute picks the command by its
/// first word, and the helpers below find objects and components and reach their members by
/// reflection.
/// </summary>
public static class Commands
{
	/// <summary>
	/// DeclaredOnly returns just what a type itself declares, so callers walk BaseType themselves;
	/// that walk reaches private members of base classes, which a NonPublic lookup on the derived
	/// type would not return.
	/// </summary>
	const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

	public const string Usage = "commands: tick <seconds> | call <object> <Component>.<Method> [args] | click <object> | enter <trigger> <other> | exit <trigger> <other> | visible <object> | invisible <object> | key <KeyCode> | mouse | gui <button label> | axis <name> <value> | get <object> <Component>.<member> | scene | load <scene> | quit\n"
		+ "objects by name or path a/b/c; quote names with spaces: \"Main Camera\"";

	/// <summary>
	/// Console output goes to a StringWriter for the whole command, so everything the command and
	/// the game print ends up in the returned text; the real console is restored in finally even
	/// when the command throws.
	/// </summary>
	public static string Run(string line)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		string scene = Application.loadedLevelName;
		try
		{
			Execute(Split(line));
		}
		catch (Exception e)
		{
			// Methods run through MethodInfo.Invoke throw a TargetInvocationException that wraps
			// the real exception, so the inner one is reported.
			e = e is TargetInvocationException t ? t.InnerException : e;
			output.WriteLine("error: " + e.GetType().Name + ": " + e.Message);
		}
		finally
		{
			Console.SetOut(console);
		}
		// Any command that changes the scene ends with a "scene <name>" line, whether it was a
		// "load" or a click whose handler loads a scene.
		if (Application.loadedLevelName != scene)
		{
			output.WriteLine("scene " + Application.loadedLevelName);
		}
		return output.ToString();
	}

	static void Execute(string[] a)
	{
		// A blank line splits to no words and prints nothing; a command missing its arguments
		// throws IndexOutOfRangeException, which Run prints as an error line.
		switch (a.Length == 0 ? "" : a[0])
		{
			case "":
				break;
			case "tick":
				EngineHost.Run(Number(a[1]));
				Console.WriteLine("time " + Time.time.ToString("0.00", CultureInfo.InvariantCulture));
				break;
			case "call":
				Call(Find(a[1]), a[2], a.Skip(3).ToArray());
				break;
			case "click":
				Click(Find(a[1]));
				break;
			case "enter":
			case "exit":
				EngineHost.Trigger(Find(a[1]), Find(a[2]), a[0] == "enter");
				break;
			case "visible":
			case "invisible":
				EngineHost.SetVisible(Find(a[1]), a[0] == "visible");
				break;
			case "key":
				// Key names are parsed ignoring case, so "space" matches KeyCode.Space; one
				// 0.02-second step follows the press, as it does for mouse and gui.
				EngineHost.KeyDown((KeyCode)Enum.Parse(typeof(KeyCode), a[1], true));
				EngineHost.Step(0.02f);
				break;
			case "mouse":
				EngineHost.MouseDown(0);
				EngineHost.Step(0.02f);
				break;
			case "gui":
				GUILayout.HostClick = a[1];
				EngineHost.Step(0.02f);
				break;
			case "axis":
				// The axis is looked up by name and registered on first use, so "axis Horizontal
				// -1" works before anything else has created that axis.
				CrossPlatformInputManager.VirtualAxis axis = CrossPlatformInputManager.VirtualAxisReference(a[1]);
				if (axis == null)
				{
					axis = new CrossPlatformInputManager.VirtualAxis(a[1]);
					CrossPlatformInputManager.RegisterVirtualAxis(axis);
				}
				axis.Update(Number(a[2]));
				break;
			case "get":
				Get(Find(a[1]), a[2]);
				break;
			case "scene":
				Console.WriteLine("scene " + Application.loadedLevelName);
				foreach (GameObject root in EngineHost.Roots())
				{
					Tree(root.transform, "");
				}
				break;
			case "load":
				EngineHost.LoadScene(a[1]);
				break;
			default:
				Console.WriteLine(Usage);
				break;
		}
	}

	// Words split at spaces; "double quotes" keep spaces.
	static string[] Split(string line)
	{
		// Splitting at quotes leaves quoted text at the odd indexes, kept whole, and the rest at
		// even ones, split at spaces with empties dropped: 'get "Main Camera" Camera.depth' gives
		// get, Main Camera, Camera.depth.
		return line.Trim().Split('"').SelectMany((part, i) => i % 2 == 1 ? new[] { part } : part.Split(' ', StringSplitOptions.RemoveEmptyEntries)).ToArray();
	}

	static float Number(string s)
	{
		return float.Parse(s, CultureInfo.InvariantCulture);
	}

	// Any live object (inactive too) by name, then down a path a/b/c.
	static GameObject Find(string path)
	{
		// Only the first segment is searched scene-wide; the rest, such as "HUD/TimeText" in
		// "Canvas/HUD/TimeText", goes whole to Transform.Find. Nothing found at either step ends
		// in the ArgumentException.
		string[] parts = path.Split(new[] { '/' }, 2);
		GameObject go = EngineHost.Find(parts[0]);
		if (go != null && parts.Length > 1)
		{
			go = go.transform.Find(parts[1])?.gameObject;
		}
		return go ?? throw new ArgumentException("no object " + path);
	}

	static Component Component(GameObject go, string typeName)
	{
		// Components on children and inactive ones are listed, but only those on go itself pass
		// the loop condition; each type chain is matched by short name, so a base class name
		// matches too, and the first match in list order wins.
		foreach (Component c in go.GetComponentsInChildren<Component>(true))
		{
			for (Type t = c.GetType(); c.gameObject == go && t != null; t = t.BaseType)
			{
				if (t.Name == typeName)
				{
					return c;
				}
			}
		}
		throw new ArgumentException("no " + typeName + " on " + go.name);
	}

	static void Call(GameObject go, string member, string[] args)
	{
		// The text splits at the first dot only. The method is looked up from the most derived
		// type down; the first one with that name is kept, unless a later one has exactly as many
		// parameters as there are arguments and the kept one does not. With Foo() and Foo(int),
		// one argument selects Foo(int).
		string[] names = member.Split(new[] { '.' }, 2);
		Component c = Component(go, names[0]);
		MethodInfo method = null;
		for (Type t = c.GetType(); t != null; t = t.BaseType)
		{
			foreach (MethodInfo m in t.GetMethods(Members))
			{
				if (m.Name == names[1] && (method == null || m.GetParameters().Length == args.Length && method.GetParameters().Length != args.Length))
				{
					method = m;
				}
			}
		}
		if (method == null)
		{
			throw new ArgumentException("no method " + member);
		}
		// Only the store and the ad network call these back: a purchase paid, an ad watched to the end.
		if (method.GetBaseDefinition().DeclaringType == typeof(SDKComponent))
		{
			throw new ArgumentException(member + " is called only by the store or the ad network");
		}
		ParameterInfo[] ps = method.GetParameters();
		object[] values = new object[ps.Length];
		for (int i = 0; i < ps.Length; i++)
		{
			// Extra arguments are ignored; missing ones take the declared default, else null,
			// which Invoke passes as the zero value for a value-type parameter.
			values[i] = i < args.Length ? Convert(args[i], ps[i].ParameterType) : ps[i].HasDefaultValue ? ps[i].DefaultValue : null;
		}
		object result = method.Invoke(c, values);
		if (method.ReturnType != typeof(void))
		{
			Console.WriteLine("= " + Format(result));
		}
	}

	// int, float, bool, string and enums are parsed; other parameters (a Notification, object) get null.
	static object Convert(string s, Type type)
	{
		if (type == typeof(string))
		{
			return s;
		}
		if (type.IsEnum)
		{
			return Enum.Parse(type, s, true);
		}
		if (type == typeof(int) || type == typeof(float) || type == typeof(bool))
		{
			return System.Convert.ChangeType(s, type, CultureInfo.InvariantCulture);
		}
		return null;
	}

	// A UI press: pointer-up handlers, then the Button's onClick or the Toggle's flip.
	static void Click(GameObject go)
	{
		if (!go.activeInHierarchy)
		{
			Console.WriteLine(go.name + " is inactive");
			return;
		}
		// Only handlers on go itself are kept. Each one gets null event data, and they run before
		// the Button or Toggle is checked, even when those are not interactable.
		IPointerUpHandler[] handlers = go.GetComponentsInChildren<Component>().OfType<IPointerUpHandler>().Where(h => ((Component)h).gameObject == go).ToArray();
		foreach (IPointerUpHandler handler in handlers)
		{
			handler.OnPointerUp(null);
		}
		Button button = go.GetComponent<Button>();
		Toggle toggle = go.GetComponent<Toggle>();
		if (button == null && toggle == null && handlers.Length == 0)
		{
			Console.WriteLine("nothing to click on " + go.name);
		}
		if (button != null && button.interactable)
		{
			button.onClick.Invoke();
		}
		else if (toggle != null && toggle.interactable)
		{
			toggle.isOn = !toggle.isOn;
			Console.WriteLine(go.name + " is " + (toggle.isOn ? "on" : "off"));
		}
		else if (button != null || toggle != null)
		{
			Console.WriteLine(go.name + " is not interactable");
		}
	}

	// A member of a component, or down a chain of members: Component.a.b
	static void Get(GameObject go, string member)
	{
		// "Garage.fullSpeedValue" reads that member of the Garage component; each further name
		// steps into the value before it, and a null partway ends in an error line.
		string[] names = member.Split('.');
		object value = Component(go, names[0]);
		for (int i = 1; i < names.Length; i++)
		{
			value = Member(value, names[i]);
		}
		Console.WriteLine(member + " = " + Format(value));
	}

	static object Member(object o, string name)
	{
		for (Type t = o.GetType(); t != null; t = t.BaseType)
		{
			// At each level a field wins over a property of the same name; the lookup fails only
			// when no type from the runtime type up to object has that name.
			FieldInfo f = t.GetField(name, Members);
			PropertyInfo p = t.GetProperty(name, Members);
			if (f != null || p != null)
			{
				return f != null ? f.GetValue(o) : p.GetValue(o);
			}
		}
		throw new ArgumentException("no member " + name);
	}

	static string Format(object value)
	{
		// Unity's own null comparison is used, so a destroyed object prints "null" rather than its
		// name.
		if (value is UnityEngine.Object o)
		{
			return o == null ? "null" : o.name;
		}
		if (value is IEnumerable list && !(value is string))
		{
			return "[" + string.Join(", ", list.Cast<object>().Select(Format)) + "]";
		}
		if (value is float x)
		{
			// Up to three decimals without trailing zeros: 2f prints "2", 1.25f prints "1.25".
			return x.ToString("0.###", CultureInfo.InvariantCulture);
		}
		Type t = value?.GetType();
		if (t != null && t.IsValueType && !t.IsEnum && t.Namespace == "UnityEngine")
		{
			// Unity structs print their public instance fields in order, so a Vector3 (1, 2, 3)
			// prints "(1, 2, 3)".
			return "(" + string.Join(", ", t.GetFields(BindingFlags.Public | BindingFlags.Instance).Select(f => Format(f.GetValue(value)))) + ")";
		}
		return value is IFormattable f ? f.ToString(null, CultureInfo.InvariantCulture) : value?.ToString() ?? "null";
	}

	static void Tree(Transform t, string indent)
	{
		StringBuilder line = new StringBuilder(indent + t.name);
		// activeSelf is the object's own flag, so a child under an inactive parent is marked only
		// if it was switched off itself.
		if (!t.gameObject.activeSelf)
		{
			line.Append(" (inactive)");
		}
		line.Append(" [" + string.Join(", ", t.GetComponentsInChildren<Component>(true).Where(c => c.gameObject == t.gameObject && !(c is Transform)).Select(c => c.GetType().Name)) + "]");
		Console.WriteLine(line);
		for (int i = 0; i < t.childCount; i++)
		{
			Tree(t.GetChild(i), indent + "  ");
		}
	}
}
