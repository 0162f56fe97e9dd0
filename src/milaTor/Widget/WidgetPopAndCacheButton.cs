using System.Collections.Generic;

namespace milaTor.Widget
{
    /// <summary>
    /// Widgets popped and kept to be pushed back by the next back action.
    /// </summary>
    public class WidgetPopAndCacheButton
    {
        static readonly List<WidgetName> cacheWidgets = new List<WidgetName>();

        /// <summary>
        /// Whether any widget is cached; pushIfAny also pushes them back.
        /// </summary>
        public static bool CheckPushCacheWidgets(bool pushIfAny)
        {
            bool any = cacheWidgets.Count > 0;
            if (any && pushIfAny)
            {
                PushCacheWidgets();
            }
            return any;
        }

        public static void PushCacheWidgets()
        {
            foreach (WidgetName id in cacheWidgets)
            {
                wSingleton<WidgetManager>.Instance.Push(id, true);
            }
            cacheWidgets.Clear();
        }
    }
}
