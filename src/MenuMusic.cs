/*
 * On awake, destroys any object named GameMusic and keeps this object alive across scene loads so
 * its music carries on.
 */
using System;
[System.Serializable]
public class MenuMusic : UnityEngine.MonoBehaviour
{
    public MenuMusic()
    {
    }

    public void Awake()
    {
        UnityEngine.GameObject gameMusic = UnityEngine.GameObject.Find("GameMusic");
        if (gameMusic)
        {
            UnityEngine.Object.Destroy(gameMusic);
        }

        UnityEngine.Object.DontDestroyOnLoad(base.gameObject);
    }
}
