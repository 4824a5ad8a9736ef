/*
 * Plays a sound on start; backButton hides this object after 0.1 seconds and reopens popUp when
 * Results.popUpShow is set.
 */
using UnityEngine;
using System.Collections;

public class popUpBack : MonoBehaviour {
	public AudioClip audioclip;
	public AudioSource audioSource;
	public Transform popUp;
	public void Start () {
	audioSource = gameObject.AddComponent("AudioSource") as AudioSource;
	audioSource.PlayOneShot(audioclip);
	}
	public IEnumerator backButton () {
		yield return new WaitForSeconds (.1f);
		transform.active = false;
		if(Results.popUpShow == true)
		{
			popUp.active = true;
			yield return new WaitForSeconds (.1f);
		}
	}
}
