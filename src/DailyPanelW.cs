/*
 * Empty widget panel whose only behavior is releasing its widget when destroyed.
 */
using UnityEngine;
using milaTor;
using milaTor.Widget;

public class DailyPanelW : Widget
{
    // Use this for initialization
    protected override void Awake()
    {
    }

    void Start()
    {
  
    }

    void OnDestroy()
    {
        DestroyWidget();
    }
}
