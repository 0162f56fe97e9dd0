/*
 * Space choice: World (0, the default), Self (1) or Local (2).
 */
using UnityEngine;

public enum TransformAdjustSpace
{
    World,
    Self,
    Local
}
