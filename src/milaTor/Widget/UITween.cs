using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

namespace milaTor.Widget
{
    /// <summary>
    /// A named show and hide of a UI part. Every UITween registers under its id while it exists, and
    /// the static calls act on all tweens with that id. Showing switches the target on at once and
    /// counts as shown after showTime; hiding switches it off after showTime. Both run on real time,
    /// so they finish while the game is paused. A show or hide asked for while the other plays takes
    /// its place. A tween starts shown or hidden as its target is.
    /// </summary>
    public class UITween : MonoBehaviour
    {
        static readonly List<UITween> tweens = new List<UITween>();

        public string id;
        /// <summary>
        /// The part shown and hidden; this object when unset.
        /// </summary>
        public GameObject target;
        public float showTime = 0.5f;
        /// <summary>
        /// A part shown only while the tween is hidden: a show takes it away at once, a hide gives it
        /// back at its end.
        /// </summary>
        public GameObject hiddenPart;

        public bool isShow;
        public bool isHide;

        int playCount;
        // The state asked for last, where a playing show or hide ends.
        bool shown;

        void Awake()
        {
            if (target == null)
            {
                target = gameObject;
            }
            SetState(target.activeSelf);
            tweens.Add(this);
        }

        void OnDestroy()
        {
            tweens.Remove(this);
        }

        public void Show()
        {
            Play(true);
        }

        void Play(bool show)
        {
            int play = ++playCount;
            shown = show;
            isShow = false;
            isHide = false;
            if (show)
            {
                Activate(true);
            }
            DOVirtual.DelayedCall(showTime, () =>
            {
                // A later play or jump replaces this one; a destroyed tween ends nothing.
                if (play == playCount && this != null)
                {
                    SetState(show);
                }
            }, true);
        }

        void SetState(bool show)
        {
            playCount++;
            shown = show;
            isShow = show;
            isHide = !show;
            Activate(show);
        }

        void Activate(bool show)
        {
            target.SetActive(show);
            if (hiddenPart != null)
            {
                hiddenPart.SetActive(!show);
            }
        }

        /// <summary>
        /// Jumps to shown, without the tween.
        /// </summary>
        public void SetTarget()
        {
            SetState(true);
        }

        /// <summary>
        /// Jumps to hidden, without the tween.
        /// </summary>
        public void SetHide()
        {
            SetState(false);
        }

        static void ForEach(string id, System.Action<UITween> action)
        {
            foreach (UITween tween in tweens.ToArray())
            {
                if (tween.id == id)
                {
                    action(tween);
                }
            }
        }

        /// <summary>
        /// Plays the show of the tweens that are hidden or hiding; ignorePreState plays it whatever
        /// their state.
        /// </summary>
        public static void ShowTween(string id, bool ignorePreState = false)
        {
            ForEach(id, t => { if (ignorePreState || !t.shown) t.Play(true); });
        }

        public static void ShowTween(List<string> ids, bool ignorePreState)
        {
            ids.ForEach(id => ShowTween(id, ignorePreState));
        }

        /// <summary>
        /// Plays the hide of the tweens that are shown or showing; ignorePreState plays it whatever
        /// their state.
        /// </summary>
        public static void HideTween(string id, bool ignorePreState = false)
        {
            ForEach(id, t => { if (ignorePreState || t.shown) t.Play(false); });
        }

        public static void HideTween(List<string> ids, bool ignorePreState)
        {
            ids.ForEach(id => HideTween(id, ignorePreState));
        }

        public static void SetTweenTarget(string id)
        {
            ForEach(id, t => t.SetTarget());
        }

        public static void SetTweenTarget(List<string> ids)
        {
            ids.ForEach(SetTweenTarget);
        }

        public static void SetTweenHide(string id)
        {
            ForEach(id, t => t.SetHide());
        }

        public static void SetTweenHide(List<string> ids)
        {
            ids.ForEach(SetTweenHide);
        }

        /// <summary>
        /// Jumps the tweens to shown, without the tween.
        /// </summary>
        public static void SetTweenShow(params string[] ids)
        {
            foreach (string id in ids)
            {
                SetTweenTarget(id);
            }
        }

        public static void ToggleToState(string id, bool state, bool ignorePreState, bool withoutTween)
        {
            if (withoutTween)
            {
                ForEach(id, t => t.SetState(state));
            }
            else if (state)
            {
                ShowTween(id, ignorePreState);
            }
            else
            {
                HideTween(id, ignorePreState);
            }
        }
    }
}
