/*
 * A floating text popup. Start tints its GUIText and sets full opacity. Each frame it then rises
 * by scroll units per second and fades alpha linearly over duration seconds, destroying its object
 * once alpha is no longer positive.
 */
using System;
[System.Serializable]
public class HoverText : UnityEngine.MonoBehaviour
{
    public UnityEngine.Color color;
    public float scroll;
    public float duration;
    public float alpha;
    public HoverText()
    {
        this.color = new UnityEngine.Color(0.8f, 0.8f, (float)0);
        this.scroll = 0.05f;
        this.duration = 1.5f;
    }

    public void Start()
    {
        ((UnityEngine.Material)((UnityEngine.Component)this).guiText.material).color = (UnityEngine.Color)this.color;
        this.alpha = (float)1;
    }

    public void Update()
    {
        if ((float)this.alpha > 0)
        {
            float risenY = this.transform.position.y + this.scroll * UnityEngine.Time.deltaTime;
            UnityEngine.Vector3 position = this.transform.position;
            position.y = risenY;
            this.transform.position = position;
            // At 60 frames per second with a duration of 1.5, each frame removes about 0.011, so
            // the text is gone after about 90 frames.
            this.alpha = (float)((float)this.alpha - ((float)(UnityEngine.Time.deltaTime / (float)this.duration)));
            UnityEngine.Color fadedColor = (UnityEngine.Color)((UnityEngine.Material)((UnityEngine.Component)this).guiText.material).color;
            fadedColor.a = this.alpha;
            ((UnityEngine.Material)((UnityEngine.Component)this).guiText.material).color = fadedColor;
        }
        else
        {
            // Reached on the first frame after alpha drops to zero or below, so the popup always
            // lingers one frame fully faded.
            UnityEngine.Object.Destroy(base.gameObject);
        }
    }
}
