/*
 * A click on the object named "Next level" advances the shared level, loads the scene with that
 * index, and resets the multiplier, extra balls and time scale.
 */
using System;
[System.Serializable]
public class Continue : UnityEngine.MonoBehaviour
{
    public Continue()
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
        if (this.name == "Next level")
        {
            Score.level = Score.level + 1;
            // The scene index is Score.level itself, so level n must be scene n in the build
            // order.
            UnityEngine.Application.LoadLevel(Score.level);
            Score.scoreMultiplier = 1;
            Score.extraBalls = 0;
            UnityEngine.Time.timeScale = 1f;
        }
    }
}
