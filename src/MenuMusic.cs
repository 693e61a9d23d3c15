using System;
[System.Serializable]
public class MenuMusic : UnityEngine.MonoBehaviour
{
    public MenuMusic()
    {
    }

    public void Awake()
    {
        // Removing the game track leaves one music object. The lookup is by object name.
        UnityEngine.GameObject gameObject = UnityEngine.GameObject.Find("GameMusic");
        if ((UnityEngine.Object)gameObject)
        {
            UnityEngine.Object.Destroy((UnityEngine.Object)gameObject);
        }

        // Keeps the menu music playing across scene loads.
        UnityEngine.Object.DontDestroyOnLoad((UnityEngine.Object)base.@gameObject);
    }
}
