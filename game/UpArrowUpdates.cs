/*
 * Cycles three tk2d sprites in step through ids 0 to totalNo-1 in either direction, wrapping
 * around, with a click sound per press.
 */
using UnityEngine;

public class UpArrowUpdates : MonoBehaviour {

	public tk2dSprite sprite1;
	public tk2dSprite sprite2;
	public tk2dSprite sprite3;
	public int totalNo;
	public AudioClip audioClip;
	public AudioSource audioSource;
	public void Start () {
		audioSource = gameObject.AddComponent("AudioSource") as AudioSource;
	}

	public void Update () {
	
	}
	public void changeSprites () {
		// The clip is played only while the GameObject's audio property reports no playback.
		if(!audio.isPlaying)
			audioSource.PlayOneShot(audioClip);
		// Forward wrap: with totalNo 5, id 4 becomes 0; a totalNo of zero would throw on the
		// modulo.
		sprite1.spriteId = (sprite1.spriteId+1)%totalNo;
		sprite2.spriteId = (sprite2.spriteId+1)%totalNo;
		sprite3.spriteId = (sprite3.spriteId+1)%totalNo;
	}
	
	public void changeSpritesRev() {
		if(!audio.isPlaying)
			audioSource.PlayOneShot(audioClip);
		int temp;
		temp = sprite1.spriteId-1;
		// Backward wrap: stepping down from id 0 yields -1, which is replaced by totalNo-1.
		if(temp==-1)
			sprite1.spriteId = totalNo-1;
		else
			sprite1.spriteId = temp;
			
		temp = sprite2.spriteId-1;
		if(temp==-1)
			sprite2.spriteId = totalNo-1;
		else
			sprite2.spriteId = temp;
		
		temp = sprite3.spriteId-1;
		if(temp==-1)
			sprite3.spriteId = totalNo-1;
		else
			sprite3.spriteId = temp;
	}
}
