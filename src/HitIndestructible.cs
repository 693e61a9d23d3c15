/*
 * Plays a contact sound when hit by an object tagged Ball or ExtraBall; it gives no points and
 * changes no state, so it stays in play.
 */
using System;
[System.Serializable]
public class HitIndestructible : UnityEngine.MonoBehaviour
{
    public UnityEngine.AudioClip contactSound1;
    public HitIndestructible()
    {
    }

    public void Start()
    {
    }

    public void Update()
    {
    }

    public void OnCollisionEnter(UnityEngine.Collision collision)
    {
        if (((UnityEngine.GameObject)collision.gameObject).tag == "Ball" || ((UnityEngine.GameObject)collision.gameObject).tag == "ExtraBall")
        {
            base.audio.PlayOneShot((UnityEngine.AudioClip)contactSound1);
        }
    }
}
