/*
 * Keeps the chosen flag and the chosen look in step, and lets a caller set the chosen or lit look
 * of a whole group of buttons in one call.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace milaTor.Widget
{
    /// <summary>
    /// A button that is normal, chosen or lit; the chosen and lit looks are optional objects. The
    /// static forms skip unset and destroyed buttons.
    /// </summary>
    public class ThreeStateButton : MonoBehaviour
    {
        public Button _button;
        public GameObject choosedLook;
        public GameObject lightLook;
        public bool choosed;

        /// <summary>
        /// The flag is stored even when no chosen look is set, so choosed stays readable on buttons
        /// that have no look.
        /// </summary>
        public void SetChoosed(bool flag)
        {
            choosed = flag;
            if (choosedLook != null)
            {
                choosedLook.SetActive(flag);
            }
        }

        public static void SetChoosed(bool flag, params ThreeStateButton[] buttons)
        {
            foreach (ThreeStateButton button in buttons)
            {
                if (button != null)
                {
                    button.SetChoosed(flag);
                }
            }
        }

        /// <summary>
        /// Copies the list to an array to reuse the params form; a null list throws here.
        /// </summary>
        public static void SetChoosed(List<ThreeStateButton> buttons, bool flag)
        {
            SetChoosed(flag, buttons.ToArray());
        }

        /// <summary>
        /// Lit has no stored flag, unlike chosen: only the light look's active state records it,
        /// and buttons with no light look are passed over.
        /// </summary>
        public static void SetLight(bool flag, params ThreeStateButton[] buttons)
        {
            foreach (ThreeStateButton button in buttons)
            {
                if (button != null && button.lightLook != null)
                {
                    button.lightLook.SetActive(flag);
                }
            }
        }
    }
}
