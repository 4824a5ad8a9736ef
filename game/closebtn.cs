/*
 * closePopUp hides the popupWin object; the class holds no other state.
 */
using UnityEngine;

public class closebtn : MonoBehaviour {
	
	public Transform popupWin;
	
	public void closePopUp(){
	
	     popupWin.active=false;
	     
	}
}
