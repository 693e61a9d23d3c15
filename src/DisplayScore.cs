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
        UnityEngine.TextMesh textMesh = (UnityEngine.TextMesh)((UnityEngine.Component)this).GetComponent(typeof(UnityEngine.TextMesh));
        // Adding the value to an empty string makes the text. It is rewritten every frame.
        object obj = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, (object)Score.@currentScore);
        ((UnityEngine.TextMesh)textMesh).text = (string)obj;
    }
}
