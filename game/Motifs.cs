/*
 * Plays a click sound and toggles motifsSprite with the child "pic" sprite's id: shows if hidden,
 * hides on the same id, otherwise swaps to it.
 */
using UnityEngine;

public class Motifs : MonoBehaviour {
public tk2dSprite motifsSprite;
public int spriteId;
public AudioClip audioClip;
public AudioSource audioSource;
public void Start() {
    audioSource = gameObject.AddComponent("AudioSource") as AudioSource;
}

public void change () {
	
audioSource.PlayOneShot(audioClip);
tk2dSprite sprite=(tk2dSprite)transform.FindChild("pic").GetComponent("tk2dSprite");

	if(motifsSprite.active==false)
	{	
			motifsSprite.active=true;
			motifsSprite.spriteId=sprite.spriteId;
	}
	else if(motifsSprite.spriteId==sprite.spriteId)
	{
			motifsSprite.active=false;
	}
	else
	{
		motifsSprite.spriteId=sprite.spriteId;
	}
}
}
