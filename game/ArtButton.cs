//  This script changes sprites based on the indicated red color.
//  Instead of changing color by playing with material color , we change it by changing sprites.

using System;
using UnityEngine;

public class ArtButton : MonoBehaviour{

public Transform ColorPicker;
public Transform[] hideThings;
[NonSerialized]
public static bool backToPaint=false;
[NonSerialized]
public static bool ToGarageFromArt=false;
public tk2dSprite carColor;
public tk2dButton button;
public Transform backbutton;
[NonSerialized]
public static bool artSec=false;
public Transform resetBtn;
public Transform applyBtn;
public Transform twoBtns;
public Transform targetObjCar;

public void Update()
{
if(backToPaint==true)
{
	Debug.Log("going to back function ");
	goBack();
}
	// ToGarageFromArt is cleared first, so closing the picker, setting the "art" sprite and
	// sending CarUpdate happen only once per request.
	if(ToGarageFromArt==true)
	{
	ToGarageFromArt=false;
	ColorPicker.active=false;
	changebuttonSprite("art",13);
	targetObjCar.SendMessage("CarUpdate");
	}
}


/// <summary>
/// Runs one of three cases. If the art section is open, it sets the "paint" sprite, moves twoBtns
/// left, hides reset and apply, and leaves closing to Update through backToPaint. If neither
/// section is open, it opens art. If the garage is open, it tells garageButton through
/// ToArtFromGarage and clears garageSec before opening art.
/// </summary>
public void RickDecoreStuff()
{
		if(artSec==true)
		{
		changebuttonSprite("paint",14);
		backToPaint=true;
		Debug.Log("section A");
		var posA=twoBtns.localPosition;
		posA.x=-0.9154477f;
		twoBtns.localPosition=posA;
		resetBtn.active=false;
		applyBtn.active=false;
		}
		else if(artSec==false&&garageButton.garageSec==false)
		{
		
		artSec=true;
		ColorPicker.active=true;
		
		updatedata();
		
		changebuttonSprite("backbtn",15);
		var posB=twoBtns.localPosition;
		posB.x=0;
		twoBtns.localPosition=posB;
		resetBtn.active=true;
		applyBtn.active=true;
		Debug.Log("section B");
		
		}
		else if(garageButton.garageSec==true)
		{
		garageButton.ToArtFromGarage=true;
		garageButton.garageSec=false;
		artSec=true;
		ColorPicker.active=true;
		var posC=twoBtns.localPosition;
		posC.x=0;
		twoBtns.localPosition=posC;
		resetBtn.active=true;
		applyBtn.active=true;
		
		updatedata();
		changebuttonSprite("backbtn",15);
		Debug.Log("section C");
		
		}
}


public void goBack()
{
Debug.Log(" i am  go back function ");
		ColorPicker.active=false;
		artSec=false;
		backToPaint=false;
		targetObjCar.SendMessage("CarUpdate");
}
public void updatedata()
{
}
/// <summary>
/// Sets this object's sprite id, then gives all three button states the same sprite name;
/// UpdateSpriteIds makes the button use the new names.
/// </summary>
public void changebuttonSprite(string nameSprite,int ID)
{
tk2dSprite buttonSprite=(tk2dSprite)transform.GetComponent("tk2dSprite");
buttonSprite.spriteId=ID;
button.buttonUpSprite=nameSprite;
button.buttonDownSprite=nameSprite;
button.buttonPressedSprite=nameSprite;
button.UpdateSpriteIds();
}
}
