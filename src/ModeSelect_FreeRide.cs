/*
 * Mode button that keeps every base default, so it is reported as locked and never current.
 */
using UnityEngine;

public class ModeSelect_FreeRide : ModeSelectBaseButton
{
}
