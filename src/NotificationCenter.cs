using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Delivers named notifications to their observers at once, in the order the observers were added.
/// An observer added by name gets the call on its own method of that name, taking a Notification
/// or nothing; an observer added by delegate is keyed by the delegate's method name. Observers
/// whose component has been destroyed are dropped.
/// </summary>
public class NotificationCenter
{
	public class Notification
	{
		public Component sender;
		public string name;
		public Hashtable data;
	}

	class Observer
	{
		public Component component;
		public string name;
		public Action<Notification> handler;
	}

	public static NotificationCenter DefaultCenter { get; } = new NotificationCenter();

	readonly List<Observer> observers = new List<Observer>();

	public void AddObserver(Component observer, string name)
	{
		observers.Add(new Observer { component = observer, name = name });
	}

	public void AddObserver(Component observer, Action<Notification> handler)
	{
		observers.Add(new Observer { component = observer, name = handler.Method.Name, handler = handler });
	}

	public void PostNotification(Component sender, string name, Hashtable data = null)
	{
		Notification note = new Notification { sender = sender, name = name, data = data };
		observers.RemoveAll(o => o.component == null);
		foreach (Observer observer in observers.ToArray())
		{
			// A handler may destroy a later observer.
			if (observer.name != name || observer.component == null)
			{
				continue;
			}
			if (observer.handler != null)
			{
				observer.handler(note);
			}
			else
			{
				Call(observer.component, note);
			}
		}
	}

	/// <summary>
	/// The Notification form wins over the parameterless one; a name with neither is ignored.
	/// </summary>
	static void Call(Component observer, Notification note)
	{
		const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		Type type = observer.GetType();
		MethodInfo method = type.GetMethod(note.name, flags, null, new[] { typeof(Notification) }, null);
		if (method != null)
		{
			method.Invoke(observer, new object[] { note });
			return;
		}
		method = type.GetMethod(note.name, flags, null, Type.EmptyTypes, null);
		if (method != null)
		{
			method.Invoke(observer, null);
		}
	}
}
