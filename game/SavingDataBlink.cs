/*
 * Blinks SavingDataText by toggling it every duration seconds, starting from visible. activebtn
 * mirrors its current state.
 */
using UnityEngine;


[System.Serializable]
public class SavingDataBlink : MonoBehaviour
{
		public Transform SavingDataText;
		public float duration;
		public float nextTime;
		public bool activebtn;

		public virtual void Start ()
		{
				nextTime = Time.time + duration;
				activebtn = true;
		}

		public virtual void Update ()
		{
				if(  Time.time > nextTime)
				{
					if(activebtn == true )
					{
					   SavingDataText.active = false;
						 activebtn = false;
					}
					else
					{
					   SavingDataText.active = true;
						 activebtn = true;
					}
				
					// The next toggle is timed from the current frame, so a late frame pushes back
					// all later blinks.
					nextTime = duration + Time.time;
		
				}
		}
}
