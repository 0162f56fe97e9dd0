// Stand-in for DOTween's shortcut extensions (DG.Tweening): colour, fade, move and rotate tweens to an end value.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
	/// <summary>
	/// Each tween reads its start value when Tweener starts it, then on each step sets start plus
	/// change times t; unlike DOTween, these shortcuts take no snapping or RotateMode argument.
	/// </summary>
	public static class ShortcutExtensions
	{
		public static Tweener DOColor(this Light target, Color endValue, float duration)
		{
			return ColorTween(target, () => target.color, c => target.color = c, endValue, duration);
		}

		public static Tweener DOColor(this Material target, Color endValue, float duration)
		{
			return ColorTween(target, () => target.GetColor("_Color"), c => target.SetColor("_Color", c), endValue, duration);
		}

		public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration)
		{
			return VectorTween(target, () => target.localPosition, v => target.localPosition = v, endValue, duration, false);
		}

		public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration)
		{
			return VectorTween(target, () => target.localEulerAngles, v => target.localEulerAngles = v, endValue, duration, true);
		}

		public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
		{
			return VectorTween(target, () => target.position, v => target.position = v, endValue, duration, false);
		}

		public static Tweener DORotate(this Transform target, Vector3 endValue, float duration)
		{
			return VectorTween(target, () => target.eulerAngles, v => target.eulerAngles = v, endValue, duration, true);
		}

		internal static Tweener ColorTween(UnityEngine.Object target, Func<Color> get, Action<Color> set, Color end, float duration)
		{
			Color from = default(Color);
			return new Tweener(target, duration, () => from = get(),
				t => set(new Color(from.r + (end.r - from.r) * t, from.g + (end.g - from.g) * t, from.b + (end.b - from.b) * t, from.a + (end.a - from.a) * t)));
		}

		// Rotations take the shorter way round on each axis.
		static Tweener VectorTween(UnityEngine.Object target, Func<Vector3> get, Action<Vector3> set, Vector3 end, float duration, bool angles)
		{
			Vector3 from = Vector3.zero, change = Vector3.zero;
			return new Tweener(target, duration, () =>
			{
				from = get();
				change = end - from;
				if (angles)
				{
					change = new Vector3(Shortest(change.x), Shortest(change.y), Shortest(change.z));
				}
			}, t => set(from + change * t));
		}

		/// <summary>
		/// A change of 270 gives -90 and one of -200 gives 160, so each axis turns at most 180
		/// degrees.
		/// </summary>
		static float Shortest(float angle)
		{
			angle %= 360;
			return angle > 180 ? angle - 360 : angle < -180 ? angle + 360 : angle;
		}
	}

	public static class ShortcutExtensions46
	{
		public static Tweener DOColor(this Image target, Color endValue, float duration)
		{
			return ShortcutExtensions.ColorTween(target, () => target.color, c => target.color = c, endValue, duration);
		}

		public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
		{
			float from = 0;
			return new Tweener(target, duration, () => from = target.alpha, t => target.alpha = from + (endValue - from) * t);
		}
	}
}
