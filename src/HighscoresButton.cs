/*
 * A click on the object named "Highscores" plays the button sound, shows the highscores object,
 * and destroys any object named MenuMusic.
 */
using System;
[System.Serializable]
public class HighscoresButton : UnityEngine.MonoBehaviour
{
    public UnityEngine.AudioClip buttonSound;
    public UnityEngine.GameObject Highscores;
    public HighscoresButton()
    {
    }

    public void Start()
    {
    }

    public void Update()
    {
    }

    public void OnMouseDown()
    {
        if (this.name == "Highscores")
        {
            base.audio.PlayOneShot((UnityEngine.AudioClip)buttonSound);
            ((UnityEngine.GameObject)this.Highscores).SetActive(true);
            // Find returns null when no such object exists, so the check skips the destroy.
            UnityEngine.GameObject menuMusic = UnityEngine.GameObject.Find("MenuMusic");
            if (menuMusic)
            {
                UnityEngine.Object.Destroy(menuMusic);
            }
        }
    }
}
