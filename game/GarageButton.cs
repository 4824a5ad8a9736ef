/*
 * Shows the price, level and upgrade arrows of one upgrade part for the car whose ID is stored
 * under "selectedCarID" in PlayerPrefs. DetailUpdate picks the part and its picture, displayPrice
 * reads that part's per-car price and level, colorChange dims the picture when the player lacks
 * money or level, and activeArrow lights one arrow per bought level.
 */
using UnityEngine;

public class  GarageButton : MonoBehaviour {

	public tk2dSprite[] arrowsArray;
	public tk2dTextMesh Text;
	public tk2dTextMesh Rs;
	public tk2dTextMesh Lev;
	public int totalMoney;
	public float apha = 1;
	public float val = 1;
	
	public bool first ;
	
	public tk2dSprite dispPic;
	public tk2dSprite layer2;
	public Transform level;

	public void Start () {
	

		totalMoney = PlayerPrefs.GetInt("totalMoney");
		// Engine is shown first; the paint layer gets alpha 1 whatever colour was saved for this
		// car.
		DetailUpdate(2);
		first = true;
		
		Color col = new Color();
		col.r = PlayerPrefs.GetFloat("colR" + PlayerPrefs.GetInt("selectedCarID"));
		col.g = PlayerPrefs.GetFloat("colG" + PlayerPrefs.GetInt("selectedCarID"));
		col.b = PlayerPrefs.GetFloat("colB" + PlayerPrefs.GetInt("selectedCarID"));
		col.a = 1;
		layer2.color = col;
	}
	
	
	public void DetailUpdate(int spriteId)
	{
		
	
		// Only IDs 2 and 4 to 7 are mapped; any other ID leaves the text and picture unchanged.
		if(spriteId == 2)
		{
			displayPrice("Engine");
			dispPic.spriteId = 2;
		}
		else if(spriteId == 4)
		{
			displayPrice("Intake");
			dispPic.spriteId = 4;
		}
		else if(spriteId == 5)
		{
			displayPrice("Nos");
			dispPic.spriteId = 5;	
		}
		else if (spriteId == 6)
		{
			displayPrice("Turbo");
			dispPic.spriteId = 6;
		}
		if(spriteId == 7)
		{
		 displayPrice("Wheel");	
		 dispPic.spriteId =7;
		}
		
	}
	
	public void activeArrow(int level)
	{
		int i = 0;
		for(i = 0;i<arrowsArray.Length;i++)
		{
			// Arrow i shows when i < level - 1, so level 3 lights arrows 0 and 1, and level 0 or 1
			// lights none.
			if(i<level-1)
				arrowsArray[i].active = true;
			else
				arrowsArray[i].active = false;
		}
	}
	
	public void colorChange(int rs,int lev)
	{
		// The SOLD test depends on displayPrice setting Rs.text before calling this method.
		if(rs > PlayerPrefs.GetInt("totalMoney") || Rs.text == " SOLD")
			Rs.color = Color.red;
		else
			Rs.color = Color.white;
			
		if(lev > PlayerPrefs.GetInt("PlayerLevel"))
			Lev.color = Color.red;
		else
			Lev.color = Color.white;
		
		if(Rs.color == Color.red || Lev.color == Color.red)
		{
			Color col = dispPic.color;
			col.a = 0.2f;
			dispPic.color = col;
		}
		
		else
		{
			Color col = dispPic.color;
			col.a = 1;
			dispPic.color = col;
		}
	}
	
	public void displayPrice(string name)
	{
		level.active = true;
		int check;
		int rsVal;
		int carId = PlayerPrefs.GetInt("selectedCarID");
		Text.text = name;
		Text.Commit();
		// Keys join part name, field and car ID, e.g. "EngineRs3" for car 3.
		rsVal = PlayerPrefs.GetInt(name+"Rs" + carId);
		Rs.text = "$ " +rsVal;	
		check = PlayerPrefs.GetInt(name +"Level" + carId);
		if(check >=4)
		{
			Rs.text = " SOLD";
			Lev.text  ="3";
			level.active = false;
		}
		else
			Lev.text = "" +check;
		colorChange(rsVal,check);
		Rs.Commit();
		Lev.Commit();
		activeArrow(check);
			
		
	}
}
