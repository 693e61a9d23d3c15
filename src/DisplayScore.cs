/*
 * Every frame, writes the shared current score into the text mesh on the same object.
 */
using System;
[System.Serializable]
public class DisplayScore : UnityEngine.MonoBehaviour
{
    public DisplayScore()
    {
    }

    public void Start()
    {
    }

    public void Update()
    {
        UnityEngine.TextMesh textMesh = (UnityEngine.TextMesh)this.GetComponent(typeof(UnityEngine.TextMesh));
        textMesh.text = string.Empty + Score.currentScore;
    }
}
