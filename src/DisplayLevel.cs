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
        UnityEngine.TextMesh textMesh = (UnityEngine.TextMesh)((UnityEngine.Component)this).GetComponent(typeof(UnityEngine.TextMesh));
        // Shows text such as "2/4". The total after the slash is fixed text.
        object obj = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, (object)Score.@level), "/4");
        ((UnityEngine.TextMesh)textMesh).text = (string)obj;
    }
}
