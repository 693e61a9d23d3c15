/*
 * Spins its object around its own up (y) axis at 10 degrees per second, scaled by frame time.
 */
using System;
[System.Serializable]
public class RotateObject : UnityEngine.MonoBehaviour
{
    public RotateObject()
    {
    }

    public void Start()
    {
    }

    public void Update()
    {
        ((UnityEngine.Component)this).transform.Rotate((UnityEngine.Vector3)((UnityEngine.Vector3)UnityEngine.Vector3.up * UnityEngine.Time.deltaTime) * (float)10, (UnityEngine.Space)UnityEngine.Space.Self);
    }
}
