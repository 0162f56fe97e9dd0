using UnityEngine;

namespace ExtensityMethodLibrary
{
    public static class FloatExtension
    {
        /// <summary>
        /// Equal within a ten-thousandth.
        /// </summary>
        public static bool FloatEqule(this float a, float b)
        {
            return Mathf.Abs(a - b) < 0.0001f;
        }
    }
}
