/*
 * On awake, destroys any object named MenuMusic and keeps this object alive across scene loads so
 * its music carries on.
 */
using System;
[System.Serializable]
public class GameMusic : UnityEngine.MonoBehaviour
{
    public GameMusic()
    {
    }

    public void Awake()
    {
        UnityEngine.GameObject menuMusic = UnityEngine.GameObject.Find("MenuMusic");
        if (menuMusic)
        {
            UnityEngine.Object.Destroy(menuMusic);
        }

        UnityEngine.Object.DontDestroyOnLoad(base.gameObject);
    }
}
