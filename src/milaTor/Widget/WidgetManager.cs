using System.Collections.Generic;
using UnityEngine;

namespace milaTor.Widget
{
    /// <summary>
    /// The stack of open panels. A pushed widget comes from the stack or the pool, or else from its
    /// prefab at GetWidgetPrefabPath(id); the widget on top is the one shown last.
    /// </summary>
    public class WidgetManager : wSingleton<WidgetManager>
    {
        readonly List<Widget> stack = new List<Widget>();
        readonly List<Widget> pool = new List<Widget>();

        public int nowStackSize
        {
            get { return stack.Count; }
        }

        public string GetWidgetPrefabPath(WidgetName id)
        {
            return "Widgets/" + id;
        }

        /// <summary>
        /// hidePre switches off the widget below while this one is on top; popOthers first pops the
        /// whole stack. The fourth and fifth flags are false at every call and change nothing.
        /// </summary>
        public Widget Push(WidgetName id, bool isPlayTween, bool hidePre = true, bool flag4 = false, bool flag5 = false, bool popOthers = false)
        {
            while (popOthers && stack.Count > 0)
            {
                Close(GetTopWidget(), isPlayTween);
            }
            Widget widget = GetWidget(id) ?? pool.Find(w => w.Id == id) ?? Load(id);
            stack.Remove(widget);
            if (hidePre && stack.Count > 0)
            {
                GetTopWidget().gameObject.SetActive(false);
            }
            stack.Add(widget);
            widget.Show(isPlayTween);
            return widget;
        }

        Widget Load(WidgetName id)
        {
            Widget widget = ((GameObject)Object.Instantiate(Resources.Load(GetWidgetPrefabPath(id)))).GetComponent<Widget>();
            widget.Id = id;
            if (widget.IsPoolOnLoad)
            {
                pool.Add(widget);
            }
            return widget;
        }

        public void Pop()
        {
            if (stack.Count > 0)
            {
                Pop(GetTopWidget().Id, true);
            }
        }

        public void Pop(WidgetName id, bool isPlayTween)
        {
            Widget widget = GetWidget(id);
            if (widget == null)
            {
                return;
            }
            Close(widget, isPlayTween);
            if (stack.Count > 0)
            {
                GetTopWidget().gameObject.SetActive(true);
            }
        }

        void Close(Widget widget, bool isPlayTween)
        {
            stack.Remove(widget);
            widget.Hide(isPlayTween);
            Release(widget);
        }

        void Release(Widget widget)
        {
            if (!widget.IsPoolOnLoad)
            {
                Object.Destroy(widget.gameObject);
            }
        }

        /// <summary>
        /// The widget has hidden itself: it leaves the stack without being hidden again.
        /// </summary>
        public void SetPopOver(WidgetName id)
        {
            Widget widget = GetWidget(id);
            stack.Remove(widget);
            Release(widget);
        }

        public void ClearNullItems()
        {
            stack.RemoveAll(w => w == null);
        }

        public Widget GetTopWidget()
        {
            return stack.Count > 0 ? stack[stack.Count - 1] : null;
        }

        public bool CheckTopWidget(WidgetName id)
        {
            return stack.Count > 0 && GetTopWidget().Id == id;
        }

        public Widget GetWidget(WidgetName id)
        {
            return stack.Find(w => w.Id == id);
        }

        internal void Remove(Widget widget)
        {
            stack.Remove(widget);
            pool.Remove(widget);
        }
    }
}
