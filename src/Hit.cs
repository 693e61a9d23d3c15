/*
 * A scoring target with three stages. Start picks a random stage; Update recolors the target and
 * activates the one marker object matching that stage. Each hit from a Ball or ExtraBall plays
 * that stage's sound, adds points scaled by the shared multiplier, spawns a floating popup and
 * advances the stage. After stage 3 is hit, the target is knocked out of play.
 */
using System;
[System.Serializable]
public class Hit : UnityEngine.MonoBehaviour
{
    public UnityEngine.AudioClip contactSound1;
    public UnityEngine.AudioClip contactSound2;
    public UnityEngine.AudioClip contactSound3;
    public UnityEngine.GameObject condition1;
    public UnityEngine.GameObject condition2;
    public UnityEngine.GameObject condition3;
    /// <summary>
    /// Stage 1 to 3 while the target is live and 4 after its last hit; at 4, Update matches no
    /// branch and leaves the last color and marker showing.
    /// </summary>
    private int condition;
    public UnityEngine.Transform ptsPrefab;
    public Hit()
    {
        this.condition = (int)1;
    }

    public void Start()
    {
        // The integer overload of Random.Range excludes the top, so stages start at 1, 2 or 3; a
        // target starting at 3 falls on its first hit.
        this.condition = UnityEngine.Random.Range(1, 4);
    }

    public void Update()
    {
        // Higher stages are a darker green: the green channel is 0.95 at stage 1, 0.75 at stage 2
        // and 0.55 at stage 3.
        if (this.condition == 3)
        {
            ((UnityEngine.Renderer)((UnityEngine.Component)this).renderer).material.color = new UnityEngine.Color(0.25f, 0.55f, 0.25f);
            ((UnityEngine.GameObject)this.condition1).SetActive(false);
            ((UnityEngine.GameObject)this.condition2).SetActive(false);
            ((UnityEngine.GameObject)this.condition3).SetActive(true);
        }

        if (this.condition == 2)
        {
            ((UnityEngine.Renderer)((UnityEngine.Component)this).renderer).material.color = new UnityEngine.Color(0.25f, 0.75f, 0.25f);
            ((UnityEngine.GameObject)this.condition1).SetActive(false);
            ((UnityEngine.GameObject)this.condition2).SetActive(true);
            ((UnityEngine.GameObject)this.condition3).SetActive(false);
        }

        if (this.condition == 1)
        {
            ((UnityEngine.Renderer)((UnityEngine.Component)this).renderer).material.color = new UnityEngine.Color(0.25f, 0.95f, 0.25f);
            ((UnityEngine.GameObject)this.condition1).SetActive(true);
            ((UnityEngine.GameObject)this.condition2).SetActive(false);
            ((UnityEngine.GameObject)this.condition3).SetActive(false);
        }
    }

    public void OnCollisionEnter(UnityEngine.Collision collision)
    {
        if (((UnityEngine.GameObject)collision.gameObject).tag == "Ball" || ((UnityEngine.GameObject)collision.gameObject).tag == "ExtraBall")
        {
            if (this.condition == 1)
            {
                base.audio.PlayOneShot((UnityEngine.AudioClip)contactSound1);
            }

            if (this.condition == 2)
            {
                base.audio.PlayOneShot((UnityEngine.AudioClip)contactSound2);
            }

            if (this.condition == 3)
            {
                base.audio.PlayOneShot((UnityEngine.AudioClip)contactSound3);
            }

            UnityEngine.Vector3 vector = ((UnityEngine.Camera)UnityEngine.Camera.main).WorldToViewportPoint(((UnityEngine.Component)this).transform.position);
            this.SpawnPts((float)((int)10 * this.condition), (float)vector.x, (float)vector.y);
            // For example, at stage 2 with multiplier 2, the popup shows "2x20" and the score
            // gains 2 * 10 * 2 = 40.
            Score.currentScore = Score.currentScore + Score.scoreMultiplier * 10 * this.condition;
            this.condition++;
            // Past stage 3, the target moves to layer 11, turns non-kinematic and is pushed along
            // negative z.
            if (this.condition > 3)
            {
                ((UnityEngine.Component)this).gameObject.layer = 11;
                this.rigidbody.isKinematic = false;
                ((UnityEngine.Component)this).rigidbody.AddForce((float)0, (float)0, (float)(-100));
            }
        }
    }

    /// <summary>
    /// Clamps x to 0.05–0.95 and y to 0.05–0.9 in viewport space so the popup stays on screen, e.g.
    /// x 1.2 becomes 0.95; a multiplier other than 1 or 2 leaves the prefab's own text.
    /// </summary>
    public void SpawnPts(float points, float x, float y)
    {
        x = UnityEngine.Mathf.Clamp((float)x, (float)0.05f, (float)0.95f);
        y = UnityEngine.Mathf.Clamp((float)y, (float)0.05f, (float)0.9f);
        UnityEngine.Transform popup = (UnityEngine.Transform)UnityEngine.Object.Instantiate(this.ptsPrefab, new UnityEngine.Vector3(x, y, 0), UnityEngine.Quaternion.identity);
        if (Score.scoreMultiplier == 1)
        {
            popup.guiText.text = points.ToString();
        }

        if (Score.scoreMultiplier == 2)
        {
            popup.guiText.text = "2x" + points.ToString();
        }
    }
}
