/*
 * Swings the gear stick and swaps the gear sprite. When playGear is set, Update switches between
 * sprites 24 and 23, plays the sound once and clears the flag. While swinging, the angle is
 * LerpAngle(minAngle, maxAngle, 0.1 * delay), and delay grows each frame. After Start, delay
 * reaches 10 (t = 1), so the stick sits at -20. The stick then jumps back to 0 on the next frame,
 * since t stays clamped at 1, and swinging stops.
 */
using System;
[Serializable]
public class rotate : UnityEngine.MonoBehaviour
{
	public float minAngle;
	[NonSerialized]
	public static int maxAngle = -20;
	[NonSerialized]
	public static int delay = 1;
	[NonSerialized]
	public static bool swinging = false;
	public bool second = false;
	public UnityEngine.AudioClip gearChangeSound;
	[NonSerialized]
	public static bool playGear = false;
	public tk2dSprite gearPic;
	public int gearPicindi = 0;
	public virtual void  Start (){
		maxAngle = -20;
		delay = 1;
		swinging = false;
	}
	public virtual void  Update (){
		if(playGear == true){
			if(gearPicindi%2==0)gearPic.spriteId=24;
			else gearPic.spriteId=23;
			gearPicindi++;
		audio.PlayOneShot(gearChangeSound);
		playGear=false;
		}
		if (swinging == true)
		{
			float angle = UnityEngine.Mathf.LerpAngle(minAngle, maxAngle, 2 * delay * 0.05f);
			this.transform.eulerAngles = new UnityEngine.Vector3(0, 0, angle);
			// -0.1736482 is the quaternion z for -20 degrees (sin of -10 degrees). At that angle
			// (within float rounding) the stick swings back toward 0.
			if (UnityEngine.Mathf.Abs(this.transform.rotation.z + 0.1736482f) < 0.0001f)
			{
				maxAngle = 0;second = true;
			}
			else
			{
				delay = delay + 1;
			}
			// Stops only after the return leg, because second is set at the -20 point.
			if (UnityEngine.Mathf.Abs(this.transform.rotation.z) < 0.0001f && second == true)
			{
				swinging = false;second = false;
			}
		}
		
	}
public virtual void  Main (){}
}
