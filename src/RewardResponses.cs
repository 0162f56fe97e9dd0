using UnityEngine;

/// <summary>
/// Pays the result panel's coin reward: a precomputed total, or baseReward times a multiplier.
/// </summary>
public class RewardResponses : MonoBehaviour
{
    public int baseReward;

    public void CoinReward(int total)
    {
        Main.EarnMoney(total, true, false);
    }

    public void CoinReward_AdditionMulti(int multi)
    {
        Main.EarnMoney(baseReward * multi, true, false);
    }
}
