/*
 * Plays the bounce clip when this object hits anything tagged Borders, and the flipper clip when
 * it hits anything tagged Flippers.
 */
using System;
[System.Serializable]
public class BallBounce : UnityEngine.MonoBehaviour
{
    public UnityEngine.AudioClip bounceSound;
    public UnityEngine.AudioClip flipperBounceSound;
    public BallBounce()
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
        // Tags are compared exactly, and an object has a single tag, so at most one clip plays per
        // contact.
        if (((UnityEngine.GameObject)collision.gameObject).tag == "Borders")
        {
            base.audio.PlayOneShot((UnityEngine.AudioClip)bounceSound);
        }

        if (((UnityEngine.GameObject)collision.gameObject).tag == "Flippers")
        {
            base.audio.PlayOneShot((UnityEngine.AudioClip)flipperBounceSound);
        }
    }
}
