/*
 * Acts as the drain: anything that collides with it is destroyed. A Ball lowers the shared ball
 * count, never below zero, and respawns a ball while any remain; an ExtraBall lowers the
 * extra-ball count. Every collision then starts a check that, after 0.1 seconds, counts objects
 * tagged Score. When none are left, it pauses time and shows the level-cleared screen, or the
 * game-completed screen on level 3.
 */
using System;
[System.Serializable]
public class ObjectDestroyer : UnityEngine.MonoBehaviour
{
    public UnityEngine.AudioClip removeBallSound;
    public UnityEngine.Transform ballSpawn;
    public UnityEngine.GameObject ball;
    public UnityEngine.GameObject levelCleared;
    public UnityEngine.GameObject gameCompleted;
    public ObjectDestroyer()
    {
    }

    public void Start()
    {
    }

    public void Update()
    {
    }

    public void OnCollisionEnter(UnityEngine.Collision collision)
    {
        if (((UnityEngine.GameObject)collision.gameObject).tag == "Ball")
        {
            base.audio.PlayOneShot((UnityEngine.AudioClip)removeBallSound);
            if (Score.balls >= 1)
            {
                Score.balls = Score.balls - 1;
            }

            // Example: with 1 ball left, the count drops to 0 and no ball respawns, leaving
            // GameFlow to end the game unless extra balls remain.
            if (Score.balls > 0)
            {
                UnityEngine.Object.Instantiate(this.ball, this.ballSpawn.position, this.ballSpawn.rotation);
            }
        }

        if (((UnityEngine.GameObject)collision.gameObject).tag == "ExtraBall")
        {
            base.audio.PlayOneShot((UnityEngine.AudioClip)removeBallSound);
            if (Score.extraBalls >= 1)
            {
                Score.extraBalls = Score.extraBalls - 1;
            }
        }

        // Destroyed whatever its tag, so any object that reaches the drain is removed.
        UnityEngine.Object.Destroy((UnityEngine.Object)collision.gameObject);
        this.StartCoroutine(this.CheckProgress());
    }

    public System.Collections.IEnumerator CheckProgress()
    {
        // WaitForSeconds runs on scaled time, so this check would stall while timeScale is 0.
        yield return new UnityEngine.WaitForSeconds(0.1f);
        UnityEngine.GameObject[] objects = UnityEngine.GameObject.FindGameObjectsWithTag("Score");
        UnityEngine.Debug.Log((object)objects.Length);
        if (objects.Length < 1)
        {
            UnityEngine.Debug.Log((object)"LEVEL CLEARED");
            this.levelCleared.SetActive(true);
            UnityEngine.Time.timeScale = 0f;
            // Level 3 is treated as the last one, so its cleared screen is swapped for the
            // game-completed one.
            if (Score.level == 3)
            {
                this.levelCleared.SetActive(false);
                this.gameCompleted.SetActive(true);
                UnityEngine.Time.timeScale = 0f;
            }
        }
    }
}
