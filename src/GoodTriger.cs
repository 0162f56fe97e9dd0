using UnityEngine;

/// <summary>
/// Counts the goods in the truck bed: each one entering or leaving this trigger changes totleGoods
/// and posts "GoodChange" with this as the sender.
/// </summary>
public class GoodTriger : MonoBehaviour
{
	public int totleGoods;

	void OnTriggerEnter(Collider other)
	{
		ChangeGoods(1);
	}

	void OnTriggerExit(Collider other)
	{
		ChangeGoods(-1);
	}

	void ChangeGoods(int count)
	{
		totleGoods += count;
		NotificationCenter.DefaultCenter.PostNotification(this, "GoodChange");
	}

	/// <summary>
	/// 分离: separates the goods from the truck; the bed's trigger stays where it is as the truck
	/// moves on.
	/// </summary>
	public void FenLi()
	{
		transform.parent = null;
	}
}
