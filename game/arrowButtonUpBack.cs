/*
 * Steps three sprites together through ids 0 to totalNo-1, wrapping at both ends, with a click
 * sound on each step.
 */
using UnityEngine;

public class arrowButtonUpBack : MonoBehaviour {
public tk2dSprite sprite1;
public tk2dSprite sprite2;
public tk2dSprite sprite3;
public int totalNo;
public AudioClip audioClip;
public AudioSource audioSource;
public void Start() {
    audioSource = gameObject.AddComponent("AudioSource") as AudioSource;
}
public void Update () {

}
public void changeSprites()
{
audioSource.PlayOneShot(audioClip);
// Modulo wraps forward: with totalNo 4, id 3 becomes 0.
sprite1.spriteId=(sprite1.spriteId+1)%totalNo;
sprite2.spriteId=(sprite2.spriteId+1)%totalNo;
sprite3.spriteId=(sprite3.spriteId+1)%totalNo;
}
public void changeSpritesRev()
{
audioSource.PlayOneShot(audioClip);
// Wraps backward by hand, because -1 % totalNo stays -1 in C#; id 0 becomes totalNo-1.
var num=sprite1.spriteId-1;
if(num==-1)
sprite1.spriteId=totalNo-1;
else
sprite1.spriteId=num;
num=sprite2.spriteId-1;
if(num==-1)
sprite2.spriteId=totalNo-1;
else
sprite2.spriteId=num;
num=sprite3.spriteId-1;
if(num==-1)
sprite3.spriteId=totalNo-1;
else
sprite3.spriteId=num;
}
}
