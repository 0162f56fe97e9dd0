using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Counts a Text from one number to another over a duration, writing prefix + number each frame.
/// </summary>
public static class TextNumberChangeAnim
{
	public static void ChangeNumber(Text text, int from, int to, float duration, string prefix, Action onDone)
	{
		Counter counter = text.gameObject.AddComponent<Counter>();
		counter.text = text;
		counter.from = from;
		counter.to = to;
		counter.duration = duration;
		counter.prefix = prefix;
		counter.onDone = onDone;
	}

	class Counter : MonoBehaviour
	{
		public Text text;
		public int from, to;
		public float duration, time;
		public string prefix;
		public Action onDone;

		void Update()
		{
			time = Mathf.Min(time + Time.deltaTime, duration);
			text.text = prefix + (int)System.Math.Round(Mathf.Lerp(from, to, time / duration));
			if (time >= duration)
			{
				Destroy(this);
				if (onDone != null)
				{
					onDone();
				}
			}
		}
	}
}
