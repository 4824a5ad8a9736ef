/*
 * Switches the customisation screen between its paint and decor view and the upgrade view with one
 * toggle button. gargeButtonPressed opens the upgrade view, saves the rickshaw's look with
 * updatedata and turns the button into a back button. Pressing it again only raises the static
 * backToPaintFromGarage flag, which Update consumes on a later frame to hide the upgrade objects.
 * garageSec records which view is open.
 */
using UnityEngine;

public class garageButton : MonoBehaviour {
	public Transform RickshawPaintStuff;
	public Transform RickshawDecorStuff;
	public Transform RickshawUpgradeStuff;
	
	public Transform Slider1;
	public Transform Slider2;
	
	public static bool backToPaintFromGarage = false;
	public static bool ToArtFromGarage = false;
	
	public tk2dSprite rickBack;
	public tk2dSprite rickFront;
	public static bool garageSec = false;
	public tk2dSprite[] Rickdecor;
	
	public tk2dButton button;
	public Transform backbutton;
	public Transform Applybutton;
	public Transform resetbutton;
	
	public Transform twoBtns;
	
	public Transform resetbtnopt;

	public void Update () {
	// Each flag is cleared before acting, so one request is handled once.
	if(backToPaintFromGarage == true)
	{
		backToPaintFromGarage = false;
		RickshawDecorStuff.FindChild("decore").active = true;
		RickshawDecorStuff.active = false;
		RickshawUpgradeStuff.active = false;
		garageSec = false;
	}
	if(ToArtFromGarage == true)
	{
		ToArtFromGarage = false;
		RickshawDecorStuff.FindChild("decore").active = true;
		RickshawUpgradeStuff.active = false;
		garageSec = false;
		changebuttonSprite("garage",4);
		ColorchangeofButton(2);
		Debug.Log(" i am in ToArtFromGarage opt");
	}
	}
	public void gargeButtonPressed()
	{
	if(garageSec == true)
	{
		changebuttonSprite("garage",4);
		backToPaintFromGarage = true;
		ColorchangeofButton(2);
		Debug.Log("section AA");
	}
	else
	{
	// From the paint view the sliders and back button are hidden; from the art section artSec is
	// cleared and ToGarageFromArt is raised for the art side to react to.
	if(!ArtButton.artSec && !garageSec)
	{
		RickshawUpgradeStuff.active = true;
		Slider1.active = false;
		Slider2.active = false;
		Debug.Log("section BB");
		backbutton.active = false;
	}	
	else if(ArtButton.artSec == true)
	{
		ArtButton.artSec = false;
		ArtButton.ToGarageFromArt = true;
		RickshawUpgradeStuff.active = true;
		
		Vector3 btnsPos = twoBtns.localPosition;
		btnsPos.x = -0.9154477f;
		twoBtns.localPosition = btnsPos;
		
		resetbutton.active = false;
		Applybutton.active = false;
		resetbtnopt.active = false;
		Debug.Log("section CC");
	}
	
	
		// Both entry paths end here, so the look is saved each time the upgrade view opens.
		garageSec = true;
		updatedata();
		changebuttonSprite("backbtn",15);
	}
	
	}

	
	public void updatedata()  // saves the rickshaw's colours and decorations for the race
	{
		PlayerPrefs.SetInt("RickshawFrontcol", rickFront.spriteId);
		PlayerPrefs.SetInt("RickshawBackcol", rickBack.spriteId);
		for(int i = 0; i < Rickdecor.Length; i++)
		{
			PlayerPrefs.SetInt(Rickdecor[i].name, Rickdecor[i].spriteId);
			PlayerPrefs.SetString(Rickdecor[i].name + "status", Rickdecor[i].active ? "true" : "false");
		}
	}
	public void changebuttonSprite(string nameSprite,int ID)
	{
		// One sprite name serves the up, down and pressed states so the button looks the same when
		// touched; UpdateSpriteIds applies the new names.
		tk2dSprite buttonSprite = (tk2dSprite)this.transform.GetComponent("tk2dSprite");
		buttonSprite.spriteId = ID;
		button.buttonUpSprite = nameSprite;
		button.buttonDownSprite = nameSprite;
		button.buttonPressedSprite = nameSprite;
		button.UpdateSpriteIds();
	}
	public void ColorchangeofButton(int opt)
	{
	}
}
