/*
 * Lets the player edit a name and submit it with Score.highScore to an online leaderboard.
 * Pressing the button in OnGUI starts the Save coroutine and sets highscoreSaved, which hides the
 * button while the flag stays set.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SaveHighscore : MonoBehaviour
{
    /// <summary>
    /// Integer Random.Range excludes its upper bound, so the default name ends in 1 through 9999.
    /// </summary>
    [System.NonSerialized] public static string playerName = "Player" + Random.Range(1, 10000);
    public bool highscoreSaved;
    public GUIStyle inputStyle;
    public GUIStyle buttonStyle;

    // Use this for initialization
    public virtual void Start()
    {
        highscoreSaved = false;
    }

    public virtual IEnumerator Save()
    {
        string url = "http://dreamlo.com/lb/YOUR_PRIVATE_CODE/add/" + WWW.EscapeURL(playerName) + "/" + Score.highScore;
        WWW www = new WWW(url);
        yield return www;
		if (www.error != null)
			print ("WWW Error: "+ www.error);
    }

    public virtual void OnGUI()
    {
		playerName = GUI.TextField(new Rect(50, 330, 300, 40), playerName, 40, inputStyle);
		if(!highscoreSaved && GUI.Button(new Rect(50, 380, 300, 40), "SUBMIT HIGHSCORE", buttonStyle))
		{
			StartCoroutine(Save());
			highscoreSaved = true;
		}
		
    }
    // Update is called once per frame
    public virtual void Update()
    {
        
    }
}
