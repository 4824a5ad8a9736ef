using UnityEngine;

/*
* Handles GUI adjustment. It makes sure GUI appear properly regardless of the device adopted.
*
*/
[System.Serializable]
public class ScaledRect:MonoBehaviour{
	
/*
* Screen with in which the GUI will have been displyed during the development
*/
	public static float customWidth = 800;
	/*
	* Screen Height in which the GUI will have been designed.
	*/
	public static float customHeight = 480;
	
	/*
	* Build and return the rectangle shape of the GUI relative to the screen size 
	*@parameters: 
	* @ x: The GUI new distant from the left of the screen in pixels
	* @ y:  The GUI new distant from the Top of the screen in pixels
	* @param width: The new GUI width in pixels.
	* @param height: The new GUI height in pixels
	*
	*@return: the notmalized GUI rectangular box.
	*/
	public static Rect  scaledRect(float x,float y,float width,float height){
		// Maps design coordinates onto the real screen, e.g. on 1600x960 x=100 becomes 200 and
		// y=48 becomes 96.
		x=(x*Screen.width)/customWidth;
		y=(y*Screen.height)/customHeight;
		// Width and height scale independently, so shapes stretch when the screen ratio differs
		// from 800:480.
		width=(width*Screen.width)/customWidth;
		height=(height*Screen.height)/customHeight;
		return new Rect(x,y,width,height);
	}
	
	public void Main(){}
}
