/*
 * Loops an engine clip on an AudioSource added at start, with pitch 1 plus the static pit. Each
 * frame that static playSound is true, it reapplies that pitch so changes to pit take effect.
 */
using UnityEngine;

[System.Serializable]
public class RickSound : MonoBehaviour
{
		public AudioClip clip;
		public AudioSource mySources;
		[System.NonSerialized]
		public static float pit;
		[System.NonSerialized]
		public static bool playSound;

		public virtual void Start ()
		{
				mySources = (AudioSource)gameObject.AddComponent ("AudioSource");
				mySources.clip = clip;
		 		mySources.pitch = 1 + pit;
				mySources.loop = true;
				mySources.Play ();
		}

		public virtual void Update ()
		{
				if (playSound == true)
						mySources.pitch = 1 + pit;
		}
}
