/*
 * Mirrors a tip's slider onto the game's crank or shovel slider, choosing the crank slider when
 * the names match. It invokes targetEvent on every frame that the tip slider sits exactly at
 * requireValue.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class TipSlider : MonoBehaviour
{
    public Tip targetTip;
    public Slider currentSlier;
    public Slider targetSlider;
    public float requireValue;
    public UnityEvent targetEvent = new UnityEvent();
    void Start()
    {
        if (currentSlier.name == CarParkGameRule.instanse.uiCtrl.crankSlider.name)
        {
            targetSlider = CarParkGameRule.instanse.uiCtrl.crankSlider;
        }
        else
        {
            targetSlider = CarParkGameRule.instanse.uiCtrl.shovelSlider;
        }
        // If the copied value already equals requireValue, it is nudged 0.01 away from it, so the
        // event does not fire before the player moves the slider.
        currentSlier.value = targetSlider.value;
        if (currentSlier.value == requireValue)
        {
            if (requireValue == 0)
            {
                currentSlier.value += 0.01f;
            }
            else
            {
                currentSlier.value -= 0.01f;
            }
        }
    }

    void Update()
    {
        targetSlider.value = currentSlier.value;

        if (currentSlier.value == requireValue)
        {
            if (this.targetEvent != null)
            {
                this.targetEvent.Invoke();
            }
        }
    }
}
