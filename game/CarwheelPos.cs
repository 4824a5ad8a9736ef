/*
 * Shows the car being chosen: its wheel offsets, price text colored by affordability, name, lock
 * and shadow overlays, and body tint. Start prices the scene's starting sprite id, then
 * carSelected switches every layer to the stored selectedCarID, changeWheelsPos rewrites the price
 * for that id, and CarUpdate tints carLayer2. changeWheelsPos, priceTagActive and priceTagDeactive
 * are called by name through SendMessage, and all of them read totalMoney from PlayerPrefs.
 */
using UnityEngine;

public class CarwheelPos : MonoBehaviour {

/// <summary>
/// wheelB, wheelF and CarValue are indexed by sprite id, so each needs an entry for every id the
/// scene can select.
/// </summary>
public Vector2[] wheelB;
public Vector2[] wheelF;


public int[] CarValue;

public tk2dTextMesh carMoney;

		public Transform wheel_B;
		public Transform wheel_F;

public tk2dSprite sprite;

	public tk2dSprite carLayer1;
	public tk2dSprite carLayer2;
	
	public tk2dSprite carLayerShadow;
	
	public Transform carLayerShadowobj;
	
	public tk2dSprite diskF;
	public tk2dSprite diskB;
	
	public tk2dTextMesh carName;
	
	public Transform carlock;
	
	public Transform priceTag;
	public tk2dTextMesh carMoneyRed;
	
	public Transform carMoneyRedobj;

	public void Start () {
	
		 carMoney.text = "$ "+CarValue[carLayer1.spriteId].ToString();
		 carMoneyRed.text = "$ "+CarValue[carLayer1.spriteId].ToString();
		 
		 // Below the price the text turns red; otherwise the lock and shadow are hidden. Example:
		 // totalMoney 500 against CarValue 800 gives red.
		 if (PlayerPrefs.GetInt("totalMoney")<CarValue[carLayer1.spriteId]){
		 carMoney.color=Color.red;
		 carMoneyRed.color=Color.red;
		 
		 }else {
		 carMoney.color=Color.white;
		  	carlock.active=false;
		  	carLayerShadowobj.active=false;
		   }
		   carMoney.Commit();
		   carMoneyRed.Commit();
		   
		   carSelected();
		   CarUpdate();
		   
	}
	
	public void changeWheelsPos(int spriteId){
	
		 // Only x and y come from the table; the wheel keeps its z.
		 Vector3 posB = wheel_B.localPosition;
		 posB.x = wheelB[spriteId].x;
		 posB.y = wheelB[spriteId].y;
		 wheel_B.localPosition = posB;
		 
		 
		 Vector3 posF = wheel_F.localPosition;
		 posF.x = wheelF[spriteId].x;
		 posF.y = wheelF[spriteId].y;
		 wheel_F.localPosition = posF;

		
		 carMoney.text = "$ "+CarValue[spriteId].ToString();
		 
		 
		 
		 
		 // The red text and the affordability test use the id of the sprite field, while carMoney
		 // above uses the argument.
		 carMoneyRed.text = "$ "+CarValue[sprite.spriteId].ToString();
		 
		 if (PlayerPrefs.GetInt("totalMoney")<CarValue[sprite.spriteId]){
		 carMoney.color=Color.red;
		 carMoneyRed.color=Color.red;
		 
		 }else carMoney.color=Color.white;
		 
		 carMoney.Commit();
		   carMoneyRed.Commit();
	 
	}
	public int returnMoney(int spriteId){
	
	return CarValue[spriteId];
	
	}
	public void CarUpdate(){
	Color col = new Color ();
		// An id with no stored color reads 0 for each channel, so the tint is black.
		col.r=PlayerPrefs.GetFloat("colR"+PlayerPrefs.GetInt("selectedCarID"));
		col.g=PlayerPrefs.GetFloat("colG"+PlayerPrefs.GetInt("selectedCarID"));
		col.b=PlayerPrefs.GetFloat("colB"+PlayerPrefs.GetInt("selectedCarID"));
		col.a=1;
		carLayer2.color=col;
		
	}
	public void carSelected (){
	
	carLayer1.spriteId =PlayerPrefs.GetInt("selectedCarID");
	carLayer2.spriteId =carLayer1.spriteId;
			
	carLayerShadow.spriteId =carLayer1.spriteId;
		
	diskF.spriteId=carLayer1.spriteId;
	diskB.spriteId=carLayer1.spriteId;
	
	changeWheelsPos(carLayer1.spriteId);
	CarNameFun(carLayer1.spriteId);
	
	
	}
		public void CarNameFun(int id){
		// Names are set only while carUserPlace.carSelection is true, and only ids 0 to 4 have
		// one; any other id keeps the old text.
		if (carUserPlace.carSelection==true){
			if(id==0){
			  carName.text="9ff-GT9-R";
			  } else if(id==1){
			   carName.text="Alfa Romeo 8C";
			  } else if(id==2){
			    carName.text="Alfa Romeo GT";
			   } else if (id==3){
			     carName.text="Aston Martin";
			     } else if(id==4){
			       carName.text="Audi R8";
			       }
			        carName.Commit();
			        }
		}
		
	public void priceTagActive(){
	// Money equal to the price counts as affordable, which matches the strict less-than test for
	// red in Start.
	if(PlayerPrefs.GetInt("totalMoney")>=CarValue[carLayer1.spriteId]){
	priceTag.active=true;
	carLayerShadowobj.active=false;
	carlock.active=false;
	carMoneyRedobj.active=false;
	}else {
	priceTag.active=false;
	carLayerShadowobj.active=true;
	carlock.active=true;
	carMoneyRedobj.active=true;
	}
	}
	
	public void priceTagDeactive(){
	priceTag.active=false;
	carLayerShadowobj.active=false;
	carlock.active=false;
	carMoneyRedobj.active=false;
	}
	}
