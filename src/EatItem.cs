/*
 * A pickup that spins while it is on camera and the user car is within rotationMaxDistance along
 * z. It is consumed once, when a Player-tagged collider touches it: it releases its effect object,
 * destroys itself, reports to CarParkGameRule.EatGuide and plays its sound.
 */
using UnityEngine;
using DarkTonic.MasterAudio;

public class EatItem : MonoBehaviour 
{
    public bool hasEat = false;
    public bool visible;
    public GameObject effectItem;
    private Transform target;
    public bool onlyshowinfreemode;
    public bool isMoney=false;
    public string postMessage = string.Empty;
    public string eatSound = string.Empty;
    public float rotationSpeed = 300f;
    public float rotationMaxDistance = 50f; 

    void Update()
    {
        if (visible)
        {
            // Caches the user car's transform on first use; until the rule singleton exists, the
            // spin is skipped.
            if (target== null && CarParkGameRule.single != null)
            {
                target = CarParkGameRule.single.userCar.transform;
            }
            if (this.target == null)
            {
                return;
            }
            // Only the z distance counts. For example, a pickup at z 120 and a car at z 60 are 60
            // apart, which is over the default 50, so the pickup does not spin.
            if (Mathf.Abs(this.transform.position.z - target.position.z) > rotationMaxDistance)
            {
                return;
            }
            this.transform.Rotate(0f, this.rotationSpeed * Time.deltaTime, 0f);
        }
    } 

    void OnBecameVisible()
    {
        visible = true;
    }

    void OnBecameInvisible()
    {
        visible = false;
    }

    void OnTriggerEnter(Collider other)
    {
        // hasEat blocks a second trigger before Destroy takes effect at the end of the frame;
        // pickups are ignored once the game has failed.
        if (CarParkGameRule.single == null || hasEat || CarParkGameRule.single.isFail)
        {
            return;
        }
        if (other.gameObject.tag == "Player") 
        {
            hasEat = true;
            if (this.effectItem != null) 
            {
                // Moving the effect under this object's parent keeps it alive when this object is
                // destroyed.
                this.effectItem.transform.parent = base.transform.parent;
                this.effectItem.SetActive(true);
            }
            Destroy(base.gameObject);
            CarParkGameRule.single.EatGuide(this.isMoney);
            MasterAudio.PlaySound(this.eatSound);
        }
    }

}
