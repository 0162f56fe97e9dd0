/*
 * Cycles this object's material colour through half-strength red, green and yellow, 0.3 seconds
 * each, in an endless linear DOTween loop.
 */
using UnityEngine;
using DG.Tweening;
public class ColorDoor : MonoBehaviour
{

    Material mat;
    void Start()
    {
        mat = GetComponent<Renderer>().material;

        Sequence sequence = DOTween.Sequence();
        sequence.Append(mat.DOColor(Color.red * 0.5f, 0.3f));
        sequence.Append(mat.DOColor(Color.green * 0.5f, 0.3f));
        sequence.Append(mat.DOColor(Color.yellow * 0.5f, 0.3f));
        sequence.SetLoops(-1, LoopType.Restart).SetEase(Ease.Linear);
    }
}
