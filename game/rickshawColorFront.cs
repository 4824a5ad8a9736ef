/*
 * Sets the rick sprite's id to number when number is 0 to 11; any other value leaves the sprite
 * unchanged.
 */
using UnityEngine;

public class rickshawColorFront : MonoBehaviour {
	public tk2dSprite	rick;
	public int number;
	public void colorrick()
	{
		// Each branch assigns the id that equals its own test, so the chain acts as a
		// bounds-checked copy of number.
		if(number == 0)
		rick.spriteId = 0;
		else if(number == 1)
		rick.spriteId = 1;
		else if(number == 2)
		rick.spriteId = 2;
		else if(number == 3)
		rick.spriteId = 3;
		else if(number == 4)
		rick.spriteId = 4;
		else if(number == 5)
		rick.spriteId = 5;
		else if(number == 6)
		rick.spriteId = 6;
		else if(number == 7)
		rick.spriteId = 7;
		else if(number == 8)
		rick.spriteId = 8;
		else if(number == 9)
		rick.spriteId = 9;
		else if(number == 10)
		rick.spriteId = 10;
		else if(number == 11)
		rick.spriteId = 11;
	}
}
