using System.Collections.Generic;

namespace milaTor.Widget
{
    /// <summary>
    /// A panel of tab widgets: it refreshes every tab each frame, and a tab may show or hide itself
    /// through ToggleTabWidget.
    /// </summary>
    public class CompositieWidget : Widget
    {
        public List<Widget> tabs = new List<Widget>();

        void Update()
        {
            foreach (Widget tab in tabs)
            {
                tab.UpdateWidget();
            }
        }

        public void ToggleTabWidget(Widget tab, bool show)
        {
            tab.gameObject.SetActive(show);
        }
    }
}
