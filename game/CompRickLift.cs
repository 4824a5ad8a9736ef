/*
 * Eases this object's z rotation toward an angle set by speed while the shared static check flag
 * is on, and back to zero otherwise.
 */
using UnityEngine;

[System.Serializable]
public class CompRickLift : MonoBehaviour
{
    public static float topSpeed;
    public float stopAngle;

    public float topSpeedAngle;

    public float speed;

    public float needleAngle;
    public float rotSpd;

    public static bool check;

    public virtual void Start()
    {

        needleAngle = 0;
    }
    public virtual void Update()
    {
        if (check == true)
        {
            float needleSpeedFac = speed / topSpeed;

            // Lerp clamps the factor to 0..1, so a speed of 0 gives topSpeedAngle and any speed at
            // or above topSpeed gives stopAngle; with 90 and -90 and half of topSpeed, the angle
            // is 0.
            needleAngle = Mathf.Lerp(topSpeedAngle, stopAngle, needleSpeedFac);


            Quaternion targetRot = Quaternion.Euler(transform.eulerAngles.x, transform.eulerAngles.y, needleAngle);
            transform.rotation = Quaternion.Slerp(transform.rotation, targetRot, Time.deltaTime * rotSpd);
        }
        else {
            Quaternion targetRot = Quaternion.Euler(transform.eulerAngles.x, transform.eulerAngles.y, 0f);
            transform.rotation = Quaternion.Slerp(transform.rotation, targetRot, Time.deltaTime * rotSpd);

        }
    }
}
