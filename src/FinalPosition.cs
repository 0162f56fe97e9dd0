using UnityEngine;

/// <summary>
/// The on-screen end point of reward animations: the cash or the gold counter.
/// </summary>
public class FinalPosition : MonoBehaviour
{
	public enum PositionType
	{
		CashNum,
		GoldMoneyNum
	}

	public PositionType positionType;
}
