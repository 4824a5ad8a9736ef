/*
 * Points the speedometer needle for the static speed. speed / topSpeed is mapped onto the range
 * from 0 down to -180 degrees, and the rotation eases there at rotSpd. Speed 60 with top speed 120
 * gives -90. Lerp clamps, so speeds above topSpeed pin the needle at -180. Once speed passes
 * Movement.racingDistance, the needle eases back to -1 degree instead.
 */
using System;
[Serializable]
public class speedometer : UnityEngine.MonoBehaviour
{
	[NonSerialized]
	public static float topSpeed;
	public float stopAngle;
	public float topSpeedAngle;
	[NonSerialized]
	public static float speed;
	public float needleAngle;
	public float rotSpd;
	public virtual void  Start (){
		stopAngle = - 180;
		topSpeedAngle = 0;
		needleAngle = 0;
		this.transform.rotation = UnityEngine.Quaternion.Euler(
		this.transform.eulerAngles.x,
		this.transform.eulerAngles.y,
		- 1 );
		
		UnityEngine.Debug.Log("speed of seedo meter ->"+speed);
		// Static, so it is zeroed after logging the value left from a previous scene.
		speed=0;
	}
	public virtual void  Update (){
		float dest;
		UnityEngine.Quaternion target;
		UnityEngine.Quaternion target1;
		if(!(speed>Movement.racingDistance)){
		dest = speed/topSpeed;
		needleAngle = UnityEngine.Mathf.Lerp(topSpeedAngle, stopAngle, dest);
		target = UnityEngine.Quaternion.Euler(this.transform.eulerAngles.x, this.transform.eulerAngles.y, needleAngle);
		this.transform.rotation = UnityEngine.Quaternion.Slerp(this.transform.rotation, target, UnityEngine.Time.deltaTime * rotSpd);
		}else{
		target1 = UnityEngine.Quaternion.Euler(this.transform.eulerAngles.x, this.transform.eulerAngles.y, -1);
		this.transform.rotation = UnityEngine.Quaternion.Slerp(this.transform.rotation, target1, UnityEngine.Time.deltaTime * 2);
		}
	}
public virtual void  Main (){}
}
