/*
 * Sets this object's position to target's position plus a fixed offset every frame, following the
 * target without taking on its rotation.
 */
using DarkTonic.MasterAudio;
using UnityEngine;

public class weatherFollow : MonoBehaviour 
{
    public Transform target;
    public Vector3 offset;
    public AudioClip rainSoundclip;
    AudioSource rainaudio;

    void Start () 
    {
        
    }
    void Update () 
    {
        this.transform.position = target.position + offset;
    }
}
