using UnityEngine;
using Xunit;

// The scripts share static state (Score, the scene, Time, Input), so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test on an empty scene with the game's and the engine's state as at start-up.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        foreach (Object gameObject in Object.FindObjectsOfType(typeof(GameObject)))
        {
            Object.Destroy(gameObject);
        }

        Score.currentScore = 0;
        Score.highScore = 0;
        Score.extraBalls = 0;
        Score.level = 1;
        Score.balls = 3;
        Score.scoreMultiplier = 1;
        Time.timeScale = 1f;
        Time.unscaledDeltaTime = 0f;
        Input.mousePosition = new Vector3(0f, 0f, 0f);
        Input.heldMouseButtons.Clear();
        Input.heldButtons.Clear();
        GUI.typedText = null;
        GUI.clickedButton = null;
    }

    /// <summary>
    /// A new scene object of that name holding the script.
    /// </summary>
    protected static T Make<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    protected static Collision HitBy(string tag)
    {
        return new Collision(new GameObject(tag) { tag = tag });
    }

    protected static GameObject Inactive(string name)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.SetActive(false);
        return gameObject;
    }
}
