/*
 * A click on the object named "Music" sets the music object's active state to play, then flips
 * play. The first click therefore leaves music on and the next one turns it off.
 */
using System;
[System.Serializable]
public class MusicToggle : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject music;
    public bool play;
    public MusicToggle()
    {
        this.play = true;
    }

    public void Start()
    {
    }

    public void Update()
    {
    }

    public void OnMouseDown()
    {
        if (this.name == "Music")
        {
            ((UnityEngine.GameObject)this.music).SetActive((bool)this.play);
            this.play = !this.play;
        }
    }
}
