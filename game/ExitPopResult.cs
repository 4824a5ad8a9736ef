/*
 * Plays its clip once when it starts, and backButton deactivates the object after 0.1 seconds.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class ExitPopResult : MonoBehaviour {

    public AudioClip audioclip;
    public AudioSource audioSource ;

    public virtual void Start()
    {
        audioSource = gameObject.AddComponent("AudioSource") as AudioSource;
        audioSource.PlayOneShot(audioclip);

    }
     //BackButton
    public virtual IEnumerator backButton()
    {
        yield return new WaitForSeconds(0.1f);
        transform.active = false;
    }// End of Exit Button 
	
}
