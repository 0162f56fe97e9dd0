// Stand-in for Unity's Random.
namespace UnityEngine
{
	public static class Random
	{
		static readonly System.Random rng = new System.Random();

		// min inclusive, max exclusive (max when max <= min).
		public static int Range(int min, int max)
		{
			return max <= min ? min : rng.Next(min, max);
		}

		// Both ends inclusive.
		public static float Range(float min, float max)
		{
			return min + (float)(rng.NextDouble() * (max - min));
		}
	}
}
