/*
 * Each frame, pauses time and shows the game-over object once both regular and extra balls are at
 * zero or below. It also raises the high score whenever the current score exceeds it.
 */
using System;
[System.Serializable]
public class GameFlow : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject gameOver;
    public GameFlow()
    {
    }

    public void Start()
    {
    }

    public void Update()
    {
        if (Score.balls <= 0)
        {
            if (Score.extraBalls <= 0)
            {
                UnityEngine.Time.timeScale = 0f;
                ((UnityEngine.GameObject)this.gameOver).SetActive(true);
            }
        }

        if (Score.currentScore > Score.highScore)
        {
            Score.highScore = Score.currentScore;
        }
    }
}
