// Stand-in for Unity's UnityEngine.Events: runtime listeners only (no inspector-persistent calls).
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public delegate void UnityAction<T0>(T0 arg0);

	public abstract class UnityEventBase
	{
		internal readonly List<System.Delegate> calls = new List<System.Delegate>();
	}

	// Serializable: Instantiate copies an event with its listeners (the host wires prefabs as the inspector would).
	[System.Serializable]
	public class UnityEvent : UnityEventBase
	{
		public void AddListener(UnityAction call)
		{
			calls.Add(call);
		}

		public void RemoveListener(UnityAction call)
		{
			calls.Remove(call);
		}

		// Listeners added or removed by a listener take effect on the next Invoke.
		public void Invoke()
		{
			foreach (System.Delegate call in calls.ToArray())
			{
				((UnityAction)call)();
			}
		}
	}

	public abstract class UnityEvent<T0> : UnityEventBase
	{
		public void AddListener(UnityAction<T0> call)
		{
			calls.Add(call);
		}

		internal void Invoke(T0 arg0)
		{
			foreach (System.Delegate call in calls.ToArray())
			{
				((UnityAction<T0>)call)(arg0);
			}
		}
	}
}
