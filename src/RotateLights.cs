/*
 * Spins its object around its own forward (z) axis at 20 degrees per second, scaled by frame time.
 */
using System;
[System.Serializable]
public class RotateLights : UnityEngine.MonoBehaviour
{
    public RotateLights()
    {
    }

    public void Start()
    {
    }

    public void Update()
    {
        ((UnityEngine.Component)this).transform.Rotate((UnityEngine.Vector3)((UnityEngine.Vector3)UnityEngine.Vector3.forward * UnityEngine.Time.deltaTime) * (float)20, (UnityEngine.Space)UnityEngine.Space.Self);
    }
}
