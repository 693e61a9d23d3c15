/*
 * Every frame, writes the shared level into the text mesh as a count out of 4, e.g. "2/4".
 */
using System;
[System.Serializable]
public class DisplayLevel : UnityEngine.MonoBehaviour
{
    public DisplayLevel()
    {
    }

    public void Start()
    {
    }

    public void Update()
    {
        UnityEngine.TextMesh textMesh = (UnityEngine.TextMesh)this.GetComponent(typeof(UnityEngine.TextMesh));
        textMesh.text = string.Empty + Score.level + "/4";
    }
}
