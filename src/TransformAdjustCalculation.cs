/*
 * Adjustment operation: Addition (0, the default) or multiply (1).
 */
using UnityEngine;

public enum TransformAdjustCalculation
{
    Addition,
    multiply,
}
