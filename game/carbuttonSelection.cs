/*
 * Handles the upgrade-category buttons. Each instance's spriteId maps to one slot of the shared
 * btnPressed array: 2 to 0, 4 to 1, 5 to 2, 7 to 3 and 6 to 4. Pressing an unpressed slot clears
 * the others and sends DetailUpdate with the spriteId to targetObject. Pressing it again only
 * logs, and any other spriteId does nothing.
 */
using UnityEngine;

public class carbuttonSelection : MonoBehaviour {
	
	public GameObject targetObject;
	
	public int spriteId;
	public bool pressed;
	
	/// <summary>
	/// Static, so all buttons share one array, and each instance's Start replaces it with a fresh
	/// all-false one.
	/// </summary>
	public static bool[] btnPressed;

	public void Start () {
	btnPressed= new bool[5];
	int i;
	       for(i=0; i<btnPressed.Length; i++){
	       // initially all are false 
		btnPressed[i]=false;
		}
	}
	
	
	
	public void buttonPressed(){
		 
		 if(spriteId==2){
		 if (btnPressed[0]!=true){
		 Restbtns(0);
		   btnPressed[0]=true; // if button not pressed
		   Debug.Log("you pressed engine button");
		   targetObject.SendMessage("DetailUpdate",2); // show the content in upgrade section
		   }else {
		   Debug.Log("you already pressed engine button"); // already engine is added
		   }
		  }else if(spriteId==4){
		   if (btnPressed[1]!=true){
		   Restbtns(1);
		   btnPressed[1]=true;
		   Debug.Log("you pressed intake button");
		   targetObject.SendMessage("DetailUpdate",4);
		   }else {
		   Debug.Log("you already pressed intake button");
		   }
		  }else if(spriteId==5){
		  if (btnPressed[2]!=true){
		   Restbtns(2);
	            btnPressed[2]=true;
		    Debug.Log("you pressed nos button");
		    targetObject.SendMessage("DetailUpdate",5);
		   }else {
		   Debug.Log("you already pressed nos button");
		   }
		 } else if(spriteId==7){
		  if (btnPressed[3]!=true){
		  Restbtns(3);
		    btnPressed[3]=true;
		    Debug.Log("you pressed wheel button");
		    targetObject.SendMessage("DetailUpdate",7);
		   }else {
		   Debug.Log("you already pressed wheel button");
		   }
		 } else if(spriteId==6){
		  if (btnPressed[4]!=true){
		  Restbtns(4);
		    btnPressed[4]=true;
		    Debug.Log("you pressed turbo button");
		    targetObject.SendMessage("DetailUpdate",6);
		   }else {
		   Debug.Log("you already pressed turbo button");
		   }
		 }
	}
	/// <summary>
	/// Clears every slot except j; the caller then sets j itself.
	/// </summary>
	public void Restbtns(int j){   // reset all other buttons

	int i;
	       for(i=0; i<btnPressed.Length; i++){
		   if(i!=j){btnPressed[i]=false;}
		   }


	}
}
