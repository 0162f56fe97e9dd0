using UnityEngine;
using UnityEngine.Events;

namespace milaTor.Widget
{
    /// <summary>
    /// A panel the WidgetManager stacks; panels with no code of their own use it as it is. Showing
    /// and hiding switch the object on and off and raise OnShow and OnHide; a widget has no tween
    /// of its own to play or skip.
    /// </summary>
    public class Widget : MonoBehaviour, IWidget
    {
        public UnityEvent OnShow = new UnityEvent();
        public UnityEvent OnHide = new UnityEvent();

        public WidgetName Id { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// A pooled widget is kept, hidden, when popped and shown again on the next push; any other
        /// is destroyed.
        /// </summary>
        public bool IsPoolOnLoad { get; set; }

        protected virtual void Awake()
        {
        }

        public void Init()
        {
        }

        public void Show(bool IsPlayTween = true)
        {
            IsActive = true;
            gameObject.SetActive(true);
            OnShow.Invoke();
        }

        public void Hide(bool IsPlayTween = true)
        {
            IsActive = false;
            gameObject.SetActive(false);
            OnHide.Invoke();
        }

        public virtual void UpdateWidget()
        {
        }

        /// <summary>
        /// Panels with an OnDestroy of their own call DestroyWidget there.
        /// </summary>
        void OnDestroy()
        {
            DestroyWidget();
        }

        public void DestroyWidget()
        {
            wSingleton<WidgetManager>.Instance.Remove(this);
        }
    }
}
