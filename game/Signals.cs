/*
 * Runs the start-light countdown. Calling StartGame clears startGame. The next Update records the
 * whole second, plays clip and starts counting. ckTime is 9 minus the elapsed seconds, truncated.
 * At 6, yellow replaces red. From 2 to 5, green shows and the static isready is set. At 0 or
 * below, green turns off.
 */
using UnityEngine;

[System.Serializable]
public class Signals : MonoBehaviour
{
		[System.NonSerialized]
		public static bool isready;
		public Transform redLight;
		public Transform greenLight;
		public Transform yellowLight;
		public int ckTime;
		public int min;
		public bool startGame;
		public bool startG;
		public int actualTime;

		public float height;

		/// <summary>
		/// These size defaults are set on construction; values saved on the component can replace
		/// them.
		/// </summary>
		public Signals ()
		{
				height = 50;
				width = 100;
				scalex = 100;
				scaley = 50;
		}

		public float width;
		public float scalex;
		public float scaley;
		public Transform startButton;
		public AudioClip clip;
		public AudioSource mySources;

		public virtual void Start ()
		{
				isready = false;
				yellowLight.active = false;
				greenLight.active = false;
				min = 9;
				// startGame true means idle; StartGame sets it false to ask for a start.
				startGame = true;
				startG = false;
				actualTime = 0;
				mySources = (AudioSource)gameObject.AddComponent ("AudioSource");
				mySources.volume = 2;
		}

		public virtual void Update ()
		{
				if (startGame != true) {
						actualTime = (int)Time.time;
						startG = true;
						startGame = true;
						mySources.PlayOneShot (clip);
				}
				if (startG == true) {
						// Example: starting at 10.4 gives actualTime 10. At 12.5, 9 - 2.5 = 6.5
						// becomes 6, so yellow shows. At 13.2, 5.8 becomes 5, so green shows.
						// Values 7, 8 and 1 change nothing.
						ckTime = (int)(min - (Time.time - actualTime));
						
						if(ckTime >5 && ckTime <= 6)
						{
							yellowLight.active = true;
							redLight.active = false;
						}
						else if(ckTime >1 && ckTime <= 5)
						{
							yellowLight.active = false;
							greenLight.active = true;
							isready = true;
						}
						else if(ckTime <=0)
						{
							greenLight.active = false;
						}
				}
		}

		public virtual void StartGame ()
		{
				// Once the countdown runs, startG stays true, so later calls are ignored.
				if (startG != true) {
						startGame = false;
						startButton.active = false;
				}
		}
}
