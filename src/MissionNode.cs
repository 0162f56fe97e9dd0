using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One step of a level's step chain. The chain is every MissionNode under the level root, in
/// hierarchy order: the first MissionInit in a level initialises each step once, and completing a
/// step starts the one after it.
/// </summary>
public class MissionNode : MonoBehaviour
{
    public string nodeName;
    public bool isActive;
    bool hasInit;
    Dictionary<string, object> exData = new Dictionary<string, object>();

    public virtual void MissionInit()
    {
        if (hasInit)
            return;
        hasInit = true;
        foreach (MissionNode node in GetChain())
        {
            if (!node.hasInit)
                node.MissionInit();
        }
    }

    public virtual void MissionStart()
    {
        isActive = true;
    }

    public virtual void MissionComplete()
    {
        isActive = false;
        MissionNode[] chain = GetChain();
        int index = System.Array.IndexOf(chain, this);
        if (index + 1 < chain.Length)
            chain[index + 1].MissionStart();
    }

    /// <summary>
    /// Exports the step's inspector values by key; each step adds its own through RegisterValue.
    /// </summary>
    public virtual void GetExData()
    {
        exData.Clear();
    }

    protected void RegisterValue<T>(T value, string key)
    {
        exData[key] = value;
    }

    MissionNode[] GetChain()
    {
        return transform.root.GetComponentsInChildren<MissionNode>(true);
    }
}
