/*
 * Keeps shared game state in static fields that any script reads as Score.field, and the component
 * itself does no work. Play starts at level 1, three balls and a multiplier of 1.
 */
using UnityEngine;

[System.Serializable]
public class Score : MonoBehaviour
{

    [System.NonSerialized] public static int currentScore;
    [System.NonSerialized] public static int highScore;
    [System.NonSerialized] public static int extraBalls;
    [System.NonSerialized] public static int level = 1;
    [System.NonSerialized] public static int balls = 3;
    [System.NonSerialized] public static int scoreMultiplier = 1;

    // Use this for initialization

    public virtual void Start()
    {
        
    }

    // Update is called once per frame
    public virtual void Update()
    {
        
    }
}
