using UnityEngine;

public class ComputerCar : MonoBehaviour {

public tk2dSprite layer1;  
public tk2dSprite layer2;  

public tk2dSprite diskF;
public tk2dSprite diskF2;
public tk2dSprite diskB;
public tk2dSprite diskB2;

public GameObject scCar;
public GameObject pCar;

public static Color col = new Color ();

	public void Start () {
	
		layer1.spriteId=Random.Range(PlayerPrefs.GetInt("selectedCarID") ,4); // selecting random sprite id to the computer car
		layer2.spriteId=layer1.spriteId;
		
		diskF.spriteId=layer1.spriteId;
		diskB.spriteId=layer1.spriteId;
		
		diskF2.spriteId=layer1.spriteId;
		diskB2.spriteId=layer1.spriteId;
		
		
			
		col.r=Random.value;   //create random color
		col.g=Random.value;
		col.b=Random.value;
		
		col.a=1;
		layer2.color=col;
		
		
		scCar.SendMessage("updateSmallComCar",layer1.spriteId); // send the sprite id to small com car
		pCar.SendMessage("setComWheel",layer1.spriteId);
		
	}

	public void Update () {

	}
}
