/*
 * Plays a click sound and toggles one of three overlay sprites, chosen by the id on the child
 * "pic" sprite: ids 1 and 3 drive backSprite, 2 and 4 backBorderSprite, 0 and 5 strip.
 */
using UnityEngine;

public class Back : MonoBehaviour {
public tk2dSprite backBorderSprite;
public tk2dSprite backSprite;
public tk2dSprite strip;
public int spriteId;
public AudioClip audioClip;
public AudioSource audioSource;
/// <summary>
/// The audio source is added here, so change must not run before Start.
/// </summary>
public void Start() {
    audioSource = gameObject.AddComponent("AudioSource") as AudioSource;
}
public void change () {
audioSource.PlayOneShot(audioClip);
		tk2dSprite sprite=(tk2dSprite)transform.FindChild("pic").GetComponent("tk2dSprite");

	spriteId=sprite.spriteId;

	// Each group uses the same rule: a hidden overlay is shown with the clicked id, the id already
	// shown hides it, and another id swaps it. Example: 3 while showing 1 gives 3. Other ids only
	// play the sound.
	if(spriteId==3||spriteId==1)
	{
			if(backSprite.active==false)
	{	
			backSprite.active=true;
			backSprite.spriteId=spriteId;
	}
	else if(backSprite.spriteId==spriteId)
	{
			backSprite.active=false;
	}
	else
	{
		backSprite.spriteId=spriteId;
	}
	}
	else if(spriteId==4||spriteId==2)
	{
	if(backBorderSprite.active==false)
	{	
			backBorderSprite.active=true;
			backBorderSprite.spriteId=spriteId;
	}
	else if(backBorderSprite.spriteId==spriteId)
	{
			backBorderSprite.active=false;
	}
	else
	{
		backBorderSprite.spriteId=spriteId;
	}
	}
	else if(spriteId==5||spriteId==0)
	{
		if(strip.active==false)
	{	
			strip.active=true;
			strip.spriteId=spriteId;
	}
	else if(strip.spriteId==spriteId)
	{
			strip.active=false;
	}
	else
	{
		strip.spriteId=spriteId;
	}
	}
	
}
}
