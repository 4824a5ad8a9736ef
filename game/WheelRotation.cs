using UnityEngine;

public class WheelRotation : MonoBehaviour {
	public float rate;
	
	[System.NonSerialized]
		public static bool run;

		public void Start () {
		run=false;
		}

		public void Update () {
		if(run==true){ // we only run the function when the value run true else not
		     transform.Rotate(0,0, (rate * Time.deltaTime));
		      }

		}
	}
