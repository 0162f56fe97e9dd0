/*
 * Two states: Open is 0 and so the default, and Closed is 1.
 */
using UnityEngine;

namespace PrefabEvolution
{
    public enum PrefabHideMode
    {
        Open,
        Closed
    }
}
