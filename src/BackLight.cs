/*
 * Fades a sprite's alpha in while vertical input is nonzero and horizontal input points to this
 * light's side (right when isRight, left otherwise), and fades it out otherwise, easing at a rate
 * of 5 per second.
 */
using UnityEngine;

using CnControls;
using UnityStandardAssets.CrossPlatformInput;

public class BackLight : MonoBehaviour {

    SpriteRenderer sprender;
    public bool isRight;
	// Use this for initialization
	void Start () {
        sprender = GetComponent<SpriteRenderer>();
    }
	
	// Update is called once per frame
	void Update () {

        // The early returns skip the fade-out below; every other case, including no vertical
        // input, falls through to it.
        if (CrossPlatformInputManager.GetAxis("Vertical") != 0)
        {
            if (isRight)
            {
                if (CrossPlatformInputManager.GetAxis("Horizontal") > 0)
                {
                    // Only alpha changes; the RGB components are copied back unchanged.
                    sprender.color = new Color(sprender.color.r, sprender.color.g, sprender.color.b, Mathf.Lerp(sprender.color.a, 1, 5 * Time.deltaTime));
                    return;
                }

            } else {

                if(CrossPlatformInputManager.GetAxis("Horizontal") < 0)
                {
                    sprender.color = new Color(sprender.color.r, sprender.color.g, sprender.color.b, Mathf.Lerp(sprender.color.a, 1, 5 * Time.deltaTime));
                    return;
                }

            }
        }

        sprender.color = new Color(sprender.color.r, sprender.color.g, sprender.color.b, Mathf.Lerp(sprender.color.a, 0,5* Time.deltaTime));

    }
}
