/*
 * Holds a named UnityEvent; Invoke fires it only when eventAction is non-null.
 */
using UnityEngine;
using UnityEngine.Events;
using System;

[Serializable]
	public class TipEvent {
		public string eventName=string.Empty;
		public UnityEvent eventAction=new UnityEvent();

		public void Invoke(){
			if (eventAction != null) {
			eventAction.Invoke ();
			}
		}
		
}
