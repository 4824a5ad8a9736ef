/*
 * Builds the race scene's player car from the stored choice. Every sprite layer and disk takes
 * selectedCarID, the wheels and shadow are placed from per-id tables, and layer2 is tinted with
 * the stored RGB for that id. setComWheel uses the same tables to place the computer car's wheels
 * and shadow for the id it receives. While test is true, Update reapplies the id field every
 * frame.
 */
using UnityEngine;

public class PlayerCar : MonoBehaviour {

public tk2dSprite layer1;  
public tk2dSprite layer2;    

public tk2dSprite diskF;
public tk2dSprite diskF2;
public tk2dSprite diskB;
public tk2dSprite diskB2;

public int id;
[HideInInspector]
public bool test;   

/// <summary>
/// WheelB, WheelF and shadowC are indexed by car id, so each must cover every id in use.
/// </summary>
public Vector2[] WheelB;
public float[] shadowC;
public Vector2[] WheelF;



		public Transform Wheel_B;
		public Transform Wheel_F;
		
		public Transform Wheel_CmpB;
		public Transform Wheel_CmpF;
		
		public Transform carShadowComp;
		public Transform carShadow;

public void Start () {
	
	
	    layer1.spriteId = PlayerPrefs.GetInt("selectedCarID");   // get the selected car id from the player prefs
		layer2.spriteId=layer1.spriteId;
	
		diskF.spriteId=layer1.spriteId;
		diskB.spriteId=layer1.spriteId;
		
		diskF2.spriteId=layer1.spriteId;
		diskB2.spriteId=layer1.spriteId;
		
		
		 // Only x and y are replaced, so the wheel keeps its z depth.
		 Vector3 posB = Wheel_B.localPosition; // setting the wheel postion to the requested sprite index
			 posB.x = WheelB[layer1.spriteId].x;
			 posB.y = WheelB[layer1.spriteId].y;
			 Wheel_B.localPosition = posB;
			 
			 
			 Vector3 posF = Wheel_F.localPosition;
			 posF.x = WheelF[layer1.spriteId].x;
			 posF.y = WheelF[layer1.spriteId].y;
			 Wheel_F.localPosition = posF;
			 
		
		
		
		
		   Color col = new Color ();
		   
		
		
		// Missing color keys read as 0, so a car that was never painted gets a black layer2.
		col.r=PlayerPrefs.GetFloat("colR"+PlayerPrefs.GetInt("selectedCarID"));  //get the car color values fom player prefs
		col.g=PlayerPrefs.GetFloat("colG"+PlayerPrefs.GetInt("selectedCarID"));
		col.b=PlayerPrefs.GetFloat("colB"+PlayerPrefs.GetInt("selectedCarID"));
		
		col.a=1;
		layer2.color=col;
		Debug.Log(" selected car id ->"+(PlayerPrefs.GetInt("selectedCarID")));
		
		// set the shadow position depend on car selected
		Vector3 shadowPos = carShadow.localPosition;
		shadowPos.y = shadowC[PlayerPrefs.GetInt("selectedCarID")];
		carShadow.localPosition = shadowPos;
}

public void Update () {
// In test mode the id field overrides the stored choice, and the tint is reset to white.
if(test==true){
layer1.spriteId = id;
layer2.spriteId=layer1.spriteId;
		
diskF.spriteId=layer1.spriteId;
diskB.spriteId=layer1.spriteId;
		
diskF2.spriteId=layer1.spriteId;
diskB2.spriteId=layer1.spriteId;
		
layer2.color=Color.white;
		
		 Vector3 posB = Wheel_B.localPosition;
		 posB.x = WheelB[id].x;
		 posB.y = WheelB[id].y;
		 Wheel_B.localPosition = posB;
			 
			 
		 Vector3 posF = Wheel_F.localPosition;
		 posF.x = WheelF[id].x;
		 posF.y = WheelF[id].y;
		 Wheel_F.localPosition = posF;
		 
		  Vector3 shadowPos = carShadow.localPosition;
		  shadowPos.y = shadowC[id];
		  carShadow.localPosition = shadowPos;
		 }
		}
		/// <summary>
		/// Moves Wheel_CmpB, Wheel_CmpF and carShadowComp and leaves the player car's own wheels as
		/// they are.
		/// </summary>
		public void setComWheel(int id){
		
		 Vector3 posB = Wheel_CmpB.localPosition;
		 posB.x = WheelB[id].x;
		 posB.y = WheelB[id].y;
		 Wheel_CmpB.localPosition = posB;
			 
			 
		 Vector3 posF = Wheel_CmpF.localPosition;
		 posF.x = WheelF[id].x;
		 posF.y = WheelF[id].y;
		 Wheel_CmpF.localPosition = posF;
		 
		 Vector3 shadowPos = carShadowComp.localPosition;
		 shadowPos.y = shadowC[id];
		 carShadowComp.localPosition = shadowPos;
		
		}
}
