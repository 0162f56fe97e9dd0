/*
 * Two modes: CloneIndividual is 0, and so the default, and CloneGroup is 1.
 */
using UnityEngine;

public enum SplinePathCloneBuilderMode
{
    CloneIndividual,
    CloneGroup
}
