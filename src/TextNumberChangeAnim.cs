using DG.Tweening;
using UnityEngine.UI;

/// <summary>
/// Changes a number text from one value to another: the start value at once, the end value after
/// the duration, on real time.
/// </summary>
public static class TextNumberChangeAnim
{
    public static void ChangeNumber(Text text, int from, int to, float duration, string prefix, System.Action onDone)
    {
        text.text = prefix + from;
        DOVirtual.DelayedCall(duration, () =>
        {
            text.text = prefix + to;
            if (onDone != null)
                onDone();
        });
    }
}
