/*
 * Shrinks the background sprite only when the screen is exactly 480 by 320 pixels.
 */
using UnityEngine;

[System.Serializable]
public class screenResolution : MonoBehaviour
{

    
    public tk2dSprite bg;
    
	public virtual void Start (){
		if(Screen.width== 480 && Screen.height==  320 ){
			
			bg.scale= new Vector3( 0.79f,  0.88f, 1) ;			
		}
		
	}// End of Start 
	public virtual void Update (){
		
	}// End of Update 
	
}
