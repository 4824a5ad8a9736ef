/*
 * Calls handlers by name on other objects through SendMessage.
 */
using UnityEngine;
[System.Serializable]
public class paintbackbtn : MonoBehaviour {

	public GameObject targetObject;
	public GameObject targetObject2;
	// Use this for initialization
	public virtual void Start () {
	
	}
	public virtual void back()
	{
		// Goes back only when the garage section is open and the paint section is not.
		if (carPaint1.garageSec == true){
			if(carPaint1.paintSec==false ){
			targetObject.SendMessage("backToPaintSection");
        }

	}
	}
	public virtual void backtomenue()
	{
		targetObject2.SendMessage("backToMenu");

}
}
