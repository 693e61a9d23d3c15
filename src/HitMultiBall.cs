/*
 * A power-up target hit by a Ball or ExtraBall. It plays its sound, shows a "MULTIBALL!" popup,
 * moves to layer 11, turns non-kinematic and gets pushed along negative z. It then launches
 * another ball from the ballSpawn transform, counted in the shared extra-ball total.
 */
using System;
[System.Serializable]
public class HitMultiBall : UnityEngine.MonoBehaviour
{
    public UnityEngine.AudioClip contactSound;
    public UnityEngine.Transform ballSpawn;
    public UnityEngine.GameObject ball;
    public UnityEngine.Transform ptsPrefab;
    public HitMultiBall()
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
            // While extraBalls is above zero, GameFlow does not end the game even with no regular
            // balls left; ObjectDestroyer lowers the count when an ExtraBall-tagged object drains.
            Score.extraBalls = Score.extraBalls + 1;
            UnityEngine.Object.Instantiate(this.ball, this.ballSpawn.position, this.ballSpawn.rotation);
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
        popup.guiText.text = "MULTIBALL!";
    }
}
