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
        // Acts only while this object is named "Next level".
        if (((UnityEngine.Object)this).@name == "Next level")
        {
            // The level number is also the scene build index, so level N must be scene N.
            global::Score.@level = global::Score.@level + 1;
            UnityEngine.Application.LoadLevel((int)Score.@level);
            global::Score.@scoreMultiplier = 1;
            global::Score.@extraBalls = 0;
            UnityEngine.Time.timeScale = (float)1;
        }
    }
}
