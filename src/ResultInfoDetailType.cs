/*
 * Result categories; StarReward (0) is the default and TotalReward is 4.
 */
using UnityEngine;

public enum ResultInfoDetailType
{
    StarReward,
    TimeReward,
    GoodCountReward,
    MissionCountReward,
    TotalReward,
}
