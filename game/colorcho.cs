using UnityEngine;

[ExecuteInEditMode]
public class colorcho : MonoBehaviour {
	
	public Transform target;
	
	public tk2dSprite Sp;
    public Texture2D colorPicker;         //texture contains our color wheel
    public int imageX;                    //initial X position
    public int imageY;                    //initial y position
    public int imageWidth = 260;      //our color wheel is 260*260 pixels
    public int imageHeight  =260;     //our color wheel is 260*260 pixels
    public float buttonBorderH = 4;   //9-patch border pixels on horizontal direction
    public float buttonBorderV;   //9-patch border pixels on vertical direction
    public float guiRatio;                //ratio between mobile opengl units and unity units
    
    public float sWidth;
    public Vector3 GUIsF;
    public int originalWidth  = 480;    // our GUI was created to support 480x320 pixels 
    public int originalHeight = 320;
	public void  Awake (){
	sWidth = Screen.width; 
    guiRatio = sWidth / 480;
    GUIsF= new Vector3(guiRatio, guiRatio, 1);
	}
    public void OnGUI(){
        float screenX = Screen.width/(float)originalWidth;
    	float screenY = Screen.height/(float)originalHeight;
    	Vector3 screenScale = new Vector3 (screenX, screenY, 1);
    	
    	
    	Matrix4x4 oldMatrix = GUI.matrix;
    	GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, screenScale);
    	
        if(GUI.RepeatButton(new Rect(imageX,imageY,imageWidth,imageHeight), colorPicker)){
            //get the position within the client area of the window
            Vector2 mousePos2D = Event.current.mousePosition;
            
            //get touch point relative to image
            int xPoint = (int)((mousePos2D.x - imageX) - buttonBorderH);
            int yPoint = (int)((mousePos2D.y - imageY) - buttonBorderV);
            
            //We need to convert the point in our button from (height - y)
            Color resultColor = colorPicker.GetPixel(xPoint , colorPicker.height - yPoint);
        	
        	
            Sp.color=resultColor;
            
            Debug.Log(resultColor.r);
           
           
        }
        GUI.matrix = oldMatrix;
    }
}
