// Stand-in for Unity's Mathf.
namespace UnityEngine
{
	public struct Mathf
	{
		public static float Abs(float f)
		{
			return System.Math.Abs(f);
		}

		public static float Ceil(float f)
		{
			return (float)System.Math.Ceiling(f);
		}

		public static int CeilToInt(float f)
		{
			return (int)System.Math.Ceiling(f);
		}

		public static float Clamp(float value, float min, float max)
		{
			return value < min ? min : value > max ? max : value;
		}

		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * Clamp(t, 0f, 1f);
		}

		public static float Min(params float[] values)
		{
			// An empty array throws here, where Unity's Mathf.Min returns 0.
			float m = values[0];
			for (int i = 1; i < values.Length; i++)
			{
				if (values[i] < m)
				{
					m = values[i];
				}
			}
			return m;
		}

		public static int Min(int a, int b)
		{
			return a < b ? a : b;
		}

		public static float MoveTowards(float current, float target, float maxDelta)
		{
			if (Abs(target - current) <= maxDelta)
			{
				return target;
			}
			return current + System.Math.Sign(target - current) * maxDelta;
		}
	}
}
