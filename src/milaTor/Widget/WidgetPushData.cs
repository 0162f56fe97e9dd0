/*
 * Holds a widget name and tween flag so that a serialized field can push that widget later through
 * the shared WidgetManager.
 */
namespace milaTor.Widget
{
    /// <summary>
    /// Inspector data for pushing one widget.
    /// </summary>
    [System.Serializable]
    public class WidgetPushData
    {
        public WidgetName id;
        public bool isPlayTween;

        public WidgetPushData(WidgetName id, bool isPlayTween)
        {
            this.id = id;
            this.isPlayTween = isPlayTween;
        }

        /// <summary>
        /// Uses the manager's defaults, so the widget below is hidden and no other widget is
        /// popped.
        /// </summary>
        public void Push()
        {
            wSingleton<WidgetManager>.Instance.Push(id, isPlayTween);
        }
    }
}
