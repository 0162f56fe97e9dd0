/*
 * Transform channel selector: Position is 0, Rotaition is 1, Scale is 2.
 */
using UnityEngine;

public enum TransformProperties
{
    Position,
    Rotaition,
    Scale,
}
