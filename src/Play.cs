/*
 * A click on the object named "Play" plays the button sound, loads scene 1 and resets shared state
 * for a new game: level 1, three balls, no extra balls, zero score, multiplier 1 and normal time.
 */
using System;
[System.Serializable]
public class Play : UnityEngine.MonoBehaviour
{
    public UnityEngine.AudioClip buttonSound;
    public Play()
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
        if (this.name == "Play")
        {
            base.audio.PlayOneShot((UnityEngine.AudioClip)buttonSound);
            UnityEngine.Application.LoadLevel(1);
            Score.level = 1;
            Score.balls = 3;
            Score.extraBalls = 0;
            Score.currentScore = 0;
            Score.scoreMultiplier = 1;
            UnityEngine.Time.timeScale = 1f;
        }
    }
}
