/*
 * Plays a click sound and toggles doorBorderSprite with the child "pic" sprite's id: shows it if
 * hidden, hides it if it already shows that id, otherwise swaps.
 */
using UnityEngine;

public class Doorboders : MonoBehaviour {
public tk2dSprite doorBorderSprite;
public int spriteId;
public AudioClip audioClip;
public AudioSource audioSource;
public void Start() {
    audioSource = gameObject.AddComponent("AudioSource") as AudioSource;
}
public void change () {
audioSource.PlayOneShot(audioClip);
tk2dSprite sprite=(tk2dSprite)transform.FindChild("pic").GetComponent("tk2dSprite");

	if(doorBorderSprite.active==false)
	{	
			doorBorderSprite.active=true;
			doorBorderSprite.spriteId=sprite.spriteId;
	}
	else if(doorBorderSprite.spriteId==sprite.spriteId)
	{
			doorBorderSprite.active=false;
	}
	else
	{
		doorBorderSprite.spriteId=sprite.spriteId;
	}
	// Records the clicked id, even when the border ends hidden.
	spriteId=sprite.spriteId;
}
}
