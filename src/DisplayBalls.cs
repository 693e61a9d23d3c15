/*
 * Every frame, writes the shared ball count into the text mesh on the same object.
 */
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
        UnityEngine.TextMesh textMesh = (UnityEngine.TextMesh)this.GetComponent(typeof(UnityEngine.TextMesh));
        textMesh.text = string.Empty + Score.balls;
    }
}
