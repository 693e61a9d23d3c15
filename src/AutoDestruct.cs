/*
 * Destroys its game object a tenth of a second after the first frame update.
 */
using System;
[System.Serializable]
public class AutoDestruct : UnityEngine.MonoBehaviour
{
    public AutoDestruct()
    {
    }

    public void Start()
    {
    }

    public void Update()
    {
        UnityEngine.Object.Destroy(base.gameObject, 0.1f);
    }
}
