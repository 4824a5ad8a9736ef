/*
 * Gives all four sprites the same sprite id and tints layer2 with ComputerCar's shared colour at
 * full opacity.
 */
using UnityEngine;
using System;

[Serializable]
public class computerSmallCar :MonoBehaviour{

    public  tk2dSprite layer1;
    public  tk2dSprite layer2;
    public  tk2dSprite diskF;
    public  tk2dSprite diskB;
	
	
	
	public virtual void updateSmallComCar (int id  ){
		
		layer1.spriteId = id ;
		layer2.spriteId = layer1.spriteId ;
		diskF.spriteId = layer1.spriteId;
		diskB.spriteId = layer1.spriteId;
		
		Color col;
		col.r =  ComputerCar.col.r ;
		col.g =  ComputerCar.col.g ;
		col.b =  ComputerCar.col.b ;
		col.a = 1 ;
		
		layer2.color = col ;
		
		
		
		
		
		
	} 
	
	
	
	
	
	
	
	
	
	
}
