/*
 * Swings this object's z angle like a needle: while check is true it heads for an angle between
 * topSpeedAngle and stopAngle, otherwise back to zero.
 */
using UnityEngine;

[System.Serializable]
public class Rickshawlift : MonoBehaviour
{
public static float topSpeed;
public float stopAngle;
public float topSpeedAngle;
public float speed;
public float needleAngle;
public float rotSpd;
public static bool check = false;



public void Start(){
needleAngle = 0;
}


public void Update() {
if(check == true) {
// Lerp clamps speed/topSpeed to 0..1, e.g. speed 30 of topSpeed 60 gives the midpoint angle.
needleAngle = Mathf.Lerp(topSpeedAngle, stopAngle,speed/topSpeed);
Quaternion rot = Quaternion.Euler(transform.eulerAngles.x,transform.eulerAngles.y,needleAngle);
// Slerp by deltaTime*rotSpd covers only part of the gap each frame.
transform.rotation = Quaternion.Slerp(transform.rotation, rot,Time.deltaTime*rotSpd);
}
else
{
Quaternion brake = Quaternion.Euler(transform.eulerAngles.x,transform.eulerAngles.y,0f);
transform.rotation = Quaternion.Slerp(transform.rotation, brake,Time.deltaTime*rotSpd);
}
}
}
