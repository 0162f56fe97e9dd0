using System.Collections.Generic;
using UnityEngine;

namespace milaTor.Widget
{
    /// <summary>
    /// A group of UITweens shown together.
    /// </summary>
    public class UITweenList : MonoBehaviour
    {
        public List<UITween> tweens = new List<UITween>();

        /// <summary>
        /// Plays every show and returns the time until the longest one ends.
        /// </summary>
        public float ShowTweens()
        {
            float time = 0;
            foreach (UITween tween in tweens)
            {
                tween.Show();
                if (tween.showTime > time)
                {
                    time = tween.showTime;
                }
            }
            return time;
        }
    }
}
