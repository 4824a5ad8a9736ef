/*
 * Keeps the attached AudioSource playing every frame until the static StopMusic flag is set, then
 * keeps it stopped. Start clears the flag.
 */
using UnityEngine;

[System.Serializable]
public class RickshawSound : MonoBehaviour
{
		[System.NonSerialized]
		public static bool StopMusic;

		public virtual void Start ()
		{
				StopMusic = false;
		}

		public virtual void Update ()
		{
				if(StopMusic == false)
				{
						if(!audio.isPlaying)
								audio.Play();
				}
				else
				{
						if(audio.isPlaying)
								audio.Stop();
			 	}
		}
}
