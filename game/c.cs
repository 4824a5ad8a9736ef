using UnityEngine;

public class c : MonoBehaviour {
	
	public tk2dSprite layer1; //car sprite
	public tk2dSprite layer2; //layer 2 sprite
	public tk2dSprite diskA;  // disk A sprite
	public tk2dSprite diskB;  // disk B sprite
		
	public int totalNo = 20; //total number of cars 

	public GameObject target;
		public tk2dTextMesh carName;
		
		public tk2dSprite carLayerShadow;


	public void Start () {
      
	}

	public void Update () {

	}
	public void carChnageRight()
		{	
			layer1.spriteId= (layer1.spriteId+1)%totalNo;
			layer2.spriteId=layer1.spriteId;
			carLayerShadow.spriteId =layer1.spriteId;
			diskA.spriteId=layer1.spriteId;
			diskB.spriteId=layer1.spriteId;
			target.SendMessage("changeWheelsPos",layer1.spriteId);
			CarColor(layer1.spriteId);
			CarNameFun(layer1.spriteId);

		}


	public void carChnageLeft()
		{
			int spriteTmp;
			
			spriteTmp= layer1.spriteId-1;
			
			if(spriteTmp==-1){
			spriteTmp=totalNo-1;
			}
			
			layer1.spriteId=spriteTmp;
			
			layer2.spriteId=layer1.spriteId;
			
			carLayerShadow.spriteId =layer1.spriteId;
			diskA.spriteId=layer1.spriteId;
			diskB.spriteId=layer1.spriteId;
			target.SendMessage("changeWheelsPos",layer1.spriteId);
			CarColor(layer1.spriteId);
			CarNameFun(layer1.spriteId);

		}

public void CarColor(int id){  // function to color layer2 depend on car color
		
		Color colorvar = new Color();
		colorvar.r=PlayerPrefs.GetFloat("colR"+id); // getting color RGB value from player prefs
		colorvar.g=PlayerPrefs.GetFloat("colG"+id);
		colorvar.b=PlayerPrefs.GetFloat("colB"+id);
		
		colorvar.a=1; // color alpha should always be one
		
		layer2.color=colorvar; // assing color to layer 2
		
		}
		 public void CarNameFun(int id){ //function  to asigning the car name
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
