using UnityEngine;
using DG.Tweening;

/// <summary>
/// Reward pop: a copy of this object flies to target over animTime and is then removed, so the
/// original may be switched off right after PlayAnim.
/// </summary>
public class GetRewardAnim : MonoBehaviour
{
    public float animTime = 1f;
    public Transform target;

    public void PlayAnim()
    {
        GameObject fly = Instantiate(gameObject, transform.position, transform.rotation);
        fly.transform.SetParent(transform.parent);
        fly.SetActive(true);
        fly.transform.DOMove(target.position, animTime);
        Destroy(fly, animTime);
    }
}
