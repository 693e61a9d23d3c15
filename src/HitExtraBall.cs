/*
 * A power-up target hit by a Ball or ExtraBall. It plays its sound, shows an "EXTRA BALL!" popup,
 * moves to layer 11, turns non-kinematic, gets pushed along negative z, and adds one to the shared
 * ball count. It adds nothing to the score itself.
 */
using System;
[System.Serializable]
public class HitExtraBall : UnityEngine.MonoBehaviour
{
    public UnityEngine.AudioClip contactSound;
    public UnityEngine.Transform ptsPrefab;
    public HitExtraBall()
    {
    }

    public void Start()
    {
    }

    public void Update()
    {
    }

    public void OnCollisionEnter(UnityEngine.Collision collision)
    {
        if (((UnityEngine.GameObject)collision.gameObject).tag == "Ball" || ((UnityEngine.GameObject)collision.gameObject).tag == "ExtraBall")
        {
            base.audio.PlayOneShot((UnityEngine.AudioClip)contactSound);
            UnityEngine.Vector3 vector = ((UnityEngine.Camera)UnityEngine.Camera.main).WorldToViewportPoint(((UnityEngine.Component)this).transform.position);
            this.SpawnPts(10f, (float)vector.x, (float)vector.y);
            ((UnityEngine.Component)this).gameObject.layer = 11;
            this.rigidbody.isKinematic = false;
            ((UnityEngine.Component)this).rigidbody.AddForce((float)0, (float)0, (float)(-100));
            // Raising Score.balls means the next drain still respawns a ball in ObjectDestroyer
            // instead of running the count toward game over.
            Score.balls = Score.balls + 1;
        }
    }

    /// <summary>
    /// The popup position is clamped to the same viewport margins as the scoring target's, and its
    /// text is fixed.
    /// </summary>
    public void SpawnPts(float points, float x, float y)
    {
        x = UnityEngine.Mathf.Clamp((float)x, (float)0.05f, (float)0.95f);
        y = UnityEngine.Mathf.Clamp((float)y, (float)0.05f, (float)0.9f);
        UnityEngine.Transform popup = (UnityEngine.Transform)UnityEngine.Object.Instantiate(this.ptsPrefab, new UnityEngine.Vector3(x, y, 0), UnityEngine.Quaternion.identity);
        popup.guiText.text = "EXTRA BALL!";
    }
}
