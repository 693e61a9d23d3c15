/*
 * A click on the object named "Play again" loads scene 0 and resets shared state: level 0, three
 * balls, no extra balls, zero score, multiplier 1 and normal time. It also destroys any object
 * named MenuMusic.
 */
using System;
[System.Serializable]
public class PlayAgain : UnityEngine.MonoBehaviour
{
    public PlayAgain()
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
        if (this.name == "Play again")
        {
            UnityEngine.Application.LoadLevel(0);
            Score.level = 0;
            Score.balls = 3;
            Score.extraBalls = 0;
            Score.currentScore = 0;
            Score.scoreMultiplier = 1;
            UnityEngine.Time.timeScale = 1f;
            UnityEngine.GameObject menuMusic = UnityEngine.GameObject.Find("MenuMusic");
            if (menuMusic)
            {
                UnityEngine.Object.Destroy(menuMusic);
            }
        }
    }
}
