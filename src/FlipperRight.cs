/*
 * Drives a flipper on a hinge joint by setting the joint spring's target angle every frame, with
 * the hinge limits held between the rest and pressed angles. When pressed, the target is
 * pressedPosition; when released, it is restPosition. The screen is split at its horizontal
 * midpoint: with the pointer on the right half, either the primary mouse button or Fire2 presses
 * this flipper, and on the left half only Fire2 does. Awake enables the spring before Start caches
 * the midpoint that Update reads.
 */
using System;
[System.Serializable]
public class FlipperRight : UnityEngine.MonoBehaviour
{
    public float restPosition;
    public float pressedPosition;
    public float flipperStrength;
    public float flipperDamper;
    /// <summary>
    /// Half the screen width in pixels, read once in Start; for example, a width of 1024 gives 512.
    /// </summary>
    private int mid;
    public FlipperRight()
    {
        this.pressedPosition = (float)45;
        this.flipperStrength = 10f;
        this.flipperDamper = 1f;
    }

    public void Start()
    {
        this.mid = (int)UnityEngine.Screen.width / 2;
    }

    public void Awake()
    {
        this.hingeJoint.useSpring = true;
    }

    public void Update()
    {
        UnityEngine.Vector2 mousePosition = (UnityEngine.Vector2)UnityEngine.Input.mousePosition;
        UnityEngine.JointSpring jointSpring = default(UnityEngine.JointSpring);
        jointSpring.spring = this.flipperStrength;
        jointSpring.damper = this.flipperDamper;
        // With the pointer exactly on the midpoint, neither branch runs, so the joint keeps last
        // frame's spring and limits.
        if (mousePosition.x != this.mid)
        {
            if (mousePosition.x > this.mid)
            {
                if (UnityEngine.Input.GetMouseButton((int)0) || UnityEngine.Input.GetButton("Fire2"))
                {
                    UnityEngine.Debug.Log((object)"oikea");
                    jointSpring.targetPosition = this.pressedPosition;
                }
                else
                {
                    jointSpring.targetPosition = this.restPosition;
                }

                ((UnityEngine.HingeJoint)((UnityEngine.Component)this).hingeJoint).spring = jointSpring;
                // JointLimits is a struct, so each copy is changed and then assigned back to the
                // joint for the change to apply.
                this.hingeJoint.useLimits = true;
                UnityEngine.JointLimits jointLimits = ((UnityEngine.HingeJoint)((UnityEngine.Component)this).hingeJoint).limits;
                jointLimits.min = this.restPosition;
                ((UnityEngine.HingeJoint)((UnityEngine.Component)this).hingeJoint).limits = jointLimits;
                UnityEngine.JointLimits jointLimits2 = ((UnityEngine.HingeJoint)((UnityEngine.Component)this).hingeJoint).limits;
                jointLimits2.max = this.pressedPosition;
                ((UnityEngine.HingeJoint)((UnityEngine.Component)this).hingeJoint).limits = jointLimits2;
            }

            // On this half, a mouse press goes to the left flipper, so only the Fire2 button moves
            // this one.
            if (mousePosition.x < this.mid)
            {
                if (UnityEngine.Input.GetButton("Fire2"))
                {
                    jointSpring.targetPosition = this.pressedPosition;
                }
                else
                {
                    jointSpring.targetPosition = this.restPosition;
                }

                ((UnityEngine.HingeJoint)((UnityEngine.Component)this).hingeJoint).spring = jointSpring;
                this.hingeJoint.useLimits = true;
                UnityEngine.JointLimits jointLimits3 = ((UnityEngine.HingeJoint)((UnityEngine.Component)this).hingeJoint).limits;
                jointLimits3.min = this.restPosition;
                ((UnityEngine.HingeJoint)((UnityEngine.Component)this).hingeJoint).limits = jointLimits3;
                UnityEngine.JointLimits jointLimits4 = ((UnityEngine.HingeJoint)((UnityEngine.Component)this).hingeJoint).limits;
                jointLimits4.max = this.pressedPosition;
                ((UnityEngine.HingeJoint)((UnityEngine.Component)this).hingeJoint).limits = jointLimits4;
            }
        }
    }
}
