using System;
[System.Serializable]
public class DisplayBalls : UnityEngine.MonoBehaviour
{
    public DisplayBalls()
    {
    }

    public void Start()
    {
    }

    public void Update()
    {
        UnityEngine.TextMesh textMesh = (UnityEngine.TextMesh)((UnityEngine.Component)this).GetComponent(typeof(UnityEngine.TextMesh));
        // Adding the count to an empty string makes the text. It is rewritten every frame.
        object obj = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, (object)Score.@balls);
        ((UnityEngine.TextMesh)textMesh).text = (string)obj;
    }
}
