// Stand-in for DOTween (DG.Tweening): tweens, sequences, loops, eases and delayed calls, advanced once a frame.
using System;
using Object = UnityEngine.Object;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening.Core
{
	public delegate void DOSetter<T>(T pNewValue);
}

namespace DG.Tweening
{
	public delegate void TweenCallback();

	public enum Ease { Linear, InOutSine, OutQuad, OutExpo }

	public enum LoopType { Restart, Yoyo }

	public class Tween
	{
		internal object id, target;
		internal float duration, elapsed;
		internal int loops = 1;
		internal LoopType loopType;
		internal Ease ease = Ease.OutQuad;
		internal bool ignoreTimeScale, killed;
		internal TweenCallback onComplete;

		internal Tween(float duration)
		{
			this.duration = duration;
			DOTween.Add(this);
		}

		internal virtual bool TargetGone { get { return false; } }

		// Puts the tween at the given time within one loop.
		internal virtual void Goto(float position) { }

		// Moves the tween on by dt; false once it has ended.
		internal bool Advance(float dt)
		{
			if (TargetGone)
			{
				return false;
			}
			elapsed += dt;
			if (loops >= 0 && elapsed >= duration * loops)
			{
				Goto(loopType == LoopType.Yoyo && loops % 2 == 0 ? 0 : duration);
				DOTween.Remove(this);
				if (onComplete != null)
				{
					onComplete();
				}
				return false;
			}
			int loop = (int)(elapsed / duration);
			float position = elapsed - loop * duration;
			Goto(loopType == LoopType.Yoyo && loop % 2 == 1 ? duration - position : position);
			return true;
		}

		internal float Eased(float position)
		{
			float t = duration > 0 ? Mathf.Clamp(position / duration, 0, 1) : 1;
			switch (ease)
			{
				case Ease.Linear: return t;
				case Ease.InOutSine: return -((float)Math.Cos(Math.PI * t) - 1) / 2;
				case Ease.OutExpo: return t >= 1 ? 1 : 1 - (float)Math.Pow(2, -10 * t);
				default: return 1 - (1 - t) * (1 - t);
			}
		}
	}

	public class Tweener : Tween
	{
		readonly Action start;
		readonly Action<float> apply;
		bool started;

		internal Tweener(object target, float duration, Action start, Action<float> apply) : base(duration)
		{
			this.target = target;
			this.start = start;
			this.apply = apply;
		}

		internal override bool TargetGone
		{
			get { Object o = target as Object; return o == null; }
		}

		internal override void Goto(float position)
		{
			if (!started)
			{
				started = true;
				start();
			}
			apply(Eased(position));
		}
	}

	public class Sequence : Tween
	{
		internal readonly List<Tween> parts = new List<Tween>();
		readonly List<float> starts = new List<float>();

		internal Sequence() : base(0)
		{
			ease = Ease.Linear;
		}

		internal override bool TargetGone
		{
			get { return parts.Exists(p => p.TargetGone); }
		}

		internal void Add(Tween part)
		{
			DOTween.Remove(part);
			starts.Add(duration);
			parts.Add(part);
			duration += part.duration;
		}

		internal override void Goto(float position)
		{
			float at = Eased(position) * duration;
			for (int i = parts.Count - 1; i >= 0; i--)
			{
				if (starts[i] > at && parts[i].elapsed > 0)
				{
					parts[i].elapsed = 0;
					parts[i].Goto(0);
				}
			}
			for (int i = 0; i < parts.Count && starts[i] <= at; i++)
			{
				parts[i].elapsed = Math.Min(at - starts[i], parts[i].duration);
				parts[i].Goto(parts[i].elapsed);
			}
		}
	}

	public static class DOTween
	{
		static readonly List<Tween> tweens = new List<Tween>();
		static TweenUpdater updater;

		internal static void Add(Tween tween)
		{
			if (updater == null)
			{
				GameObject go = new GameObject("[DOTween]");
				Object.DontDestroyOnLoad(go);
				updater = go.AddComponent<TweenUpdater>();
			}
			tweens.Add(tween);
		}

		internal static void Remove(Tween tween)
		{
			tween.killed = true;
			tweens.Remove(tween);
		}

		internal static void Update()
		{
			foreach (Tween tween in tweens.ToArray())
			{
				if (!tween.killed && !tween.Advance(tween.ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime))
				{
					Remove(tween);
				}
			}
		}

		internal static void Clear()
		{
			tweens.Clear();
		}

		/// <summary>
		/// The complete flag is ignored in this stub: matching tweens are dropped without reaching
		/// their end or running OnComplete, unlike DOTween, which completes them first when it is
		/// true.
		/// </summary>
		public static int Kill(object targetOrId, bool complete = false)
		{
			List<Tween> found = tweens.FindAll(t => Equals(t.id, targetOrId) || Equals(t.target, targetOrId));
			found.ForEach(Remove);
			return found.Count;
		}

		public static Sequence Sequence()
		{
			return new Sequence();
		}

		/// <summary>
		/// Does nothing in this stub, unlike DOTween, which sets the capacity of its tween pools.
		/// </summary>
		public static void SetTweensCapacity(int tweenersCapacity, int sequencesCapacity)
		{
		}
	}

	class TweenUpdater : MonoBehaviour
	{
		void Update()
		{
			DOTween.Update();
		}

		void OnDestroy()
		{
			DOTween.Clear();
		}
	}

	public static class DOVirtual
	{
		public static Tween DelayedCall(float delay, TweenCallback callback, bool ignoreTimeScale = true)
		{
			Tween tween = new Tween(delay);
			tween.ignoreTimeScale = ignoreTimeScale;
			tween.onComplete = callback;
			return tween;
		}
	}

	public static class TweenSettingsExtensions
	{
		public static Sequence Append(this Sequence s, Tween t)
		{
			s.Add(t);
			return s;
		}

		public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
		{
			t.onComplete = action;
			return t;
		}

		public static T SetEase<T>(this T t, Ease ease) where T : Tween
		{
			t.ease = ease;
			return t;
		}

		public static T SetId<T>(this T t, object id) where T : Tween
		{
			t.id = id;
			return t;
		}

		public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
		{
			t.loops = loops;
			t.loopType = loopType;
			return t;
		}
	}
}
