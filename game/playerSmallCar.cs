/*
 * Sets all four sprites to the saved selected car id at start.
 */
using UnityEngine;

[System.Serializable]
public class playerSmallCar : MonoBehaviour {

    public  tk2dSprite layer1;
    public  tk2dSprite layer2;
    public  tk2dSprite diskF;
    public  tk2dSprite diskB;
	

    public virtual void Start (){
		
		layer1.spriteId = PlayerPrefs.GetInt("selectedCarID") ;
		layer2.spriteId = layer1.spriteId ;
		diskF.spriteId = layer1.spriteId;
		diskB.spriteId = layer1.spriteId;
		
		Color col;
        // The colour keys include the car id; a missing key reads as 0, which gives black.
        col.r = PlayerPrefs.GetFloat("colR" + PlayerPrefs.GetInt("selectedCarID"));
        col.g = PlayerPrefs.GetFloat("colG" + PlayerPrefs.GetInt("selectedCarID"));
        col.b = PlayerPrefs.GetFloat("colB" + PlayerPrefs.GetInt("selectedCarID"));
		col.a = 1 ;
		// Only layer2 is tinted, always fully opaque.
		layer2.color = col ;
		
		
		
	}// End of Start 
	
	
    public virtual void Update (){
		
	}// End of Update 
	
	

	
	
}
