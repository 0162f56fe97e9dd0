/*
 * Widget contract keyed by WidgetName. Calls made through IWidget get IsPlayTween set to true by
 * default, whatever defaults an implementation declares.
 */
using UnityEngine;

namespace milaTor.Widget
{
    public interface IWidget
    {
        WidgetName Id { get; set; }
        bool IsActive { get; set; }
        bool IsPoolOnLoad { get; set; }

        void Init();
        void Show(bool IsPlayTween = true);
        void Hide(bool IsPlayTween = true);
        void UpdateWidget();
        void DestroyWidget();
    }
}
