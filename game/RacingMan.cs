/*
 * Plays a two-frame run animation while the shared static run flag is set. Frame 2 becomes 3, and
 * after changeRate seconds it goes back to 2 and clears run, so each set of run gives one stride.
 */
using UnityEngine;

[System.Serializable]
public class RacingMan : MonoBehaviour
{
		public tk2dSprite sprite;
		public float changeRate = 0.5f;
		[System.NonSerialized]
		public static bool run;
		private float nextChange;

		public virtual void Start ()
		{
				run = false;
		}

		public virtual void Update ()
		{
				if (run == true && Time.time > nextChange) {
						nextChange = Time.time + changeRate;
						if (sprite.spriteId == 2)
								sprite.spriteId = 3;
						else {
								sprite.spriteId = 2;
								run = false;
						}
				}
		}

}
