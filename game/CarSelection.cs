using UnityEngine;

public class CarSelection : MonoBehaviour {
	
	public Vector2[] wheelB; //Back wheel pos list
	public Vector2[] wheelF; //Front wheel pos list
	
	public int[] CarValue; // array to store car cost

	
	public tk2dTextMesh carMoney; // text to show the money
	
	public Transform wheel_B; // rear wheel transform
	public Transform wheel_F; // front wheel transform
	
	public tk2dSprite layer1;  //main sprite
	public tk2dSprite layer2;  // layer 2  sprite
	
	public tk2dSprite diskA;
	public tk2dSprite diskB;
	
	public GameObject target; 
	
	public Transform Buyshadow;
	public Transform SelectShadow;
	public Transform PriceTag;
	public Transform userTag;
	
	public Transform PopUp;
	
	public tk2dTextMesh userMoney;
	
	public Transform UserSelectedCar;
	
	public GameObject racetarget;
	public GameObject pricetarget;

	public void Start () {
		carUserPlace.currentPlace("carSelection");

		int carId;
	
		if(PlayerPrefs.GetInt("selectedCar")!=0){
		
		 carId = PlayerPrefs.GetInt("selectedCarID");
		 
		 }else { 
		 
		 carId=0;
		 
		 }
		 
		layer1.spriteId =  carId   ;              // changing the car id to layer 1
		layer2.spriteId=layer1.spriteId; 
		 
		diskA.spriteId=layer1.spriteId;
		diskB.spriteId=layer1.spriteId;
		 
		 target.SendMessage("changeWheelsPos", carId);
		Debug.Log("Selected car id ="+PlayerPrefs.GetInt("selectedCarID"));
	}

	public void Update () {
	
		if (PlayerPrefs.GetInt ("car" +layer1.spriteId+"Buy")==0){    // checking if the car is bought or not
		
               userMoney.text = "$ "+PlayerPrefs.GetInt("totalMoney");  // update the user money
               userMoney.Commit();
	
		userTag.active=true;
		
		Buyshadow.active=false;
		SelectShadow.active=true;
		
		pricetarget.SendMessage("priceTagActive"); // show the price tag
		
		UserSelectedCar.active=false;
		
		
		Debug.Log("buy car ");
	
	                      }else {
	    
	                      if(PlayerPrefs.GetInt("selectedCarID")==layer1.spriteId ){
				 Buyshadow.active=false;
				 UserSelectedCar.active=true;
				 Debug.Log("your selected car ");
				 } else {
				 Buyshadow.active=true;
				 UserSelectedCar.active=false;
				 Debug.Log("car not selected ");
				 }
		
		userTag.active=false;
		
		SelectShadow.active=false;
		
		pricetarget.SendMessage("priceTagDeactive");
		
		               Debug.Log("else ");
		               } 
	}
	
    public void buyCar(){  // function to buy car
      
		if (PlayerPrefs.GetInt("totalMoney")<(CarValue[layer1.spriteId])){
		    // if money is less than car cost then show the pop up window
		PopUp.active=true;
		
		            }
		else{
		if(PlayerPrefs.GetInt("selectedCar")==0){
		      PlayerPrefs.SetInt("selectedCar",1);
		
	              }
	              
	      PlayerPrefs.SetInt("car" +layer1.spriteId+"Buy",1); // making the car bought
	      
	      PlayerPrefs.SetInt("totalMoney",(PlayerPrefs.GetInt("totalMoney")-(CarValue[layer1.spriteId]))); // deduct the money
	       PlayerPrefs.SetInt("selectedCarID",layer1.spriteId);     // making the car selcted 
	       racetarget.SendMessage("startracing");
	      }
	      
	      
		}
	public void startracing(){  // function to load the race
		Application.LoadLevel("carRace");
		}
	public void carSelect(){  // function to select the player car
	     PlayerPrefs.SetInt("selectedCarID",layer1.spriteId);
		  racetarget.SendMessage("startracing");
		}
}
