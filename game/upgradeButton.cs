/*
 * Sells car part upgrades, the part picked by the sprite's spriteId, with money, levels and prices
 * all kept in PlayerPrefs under keys ending in selectedCarID. DUpdate dims the sprite when the
 * price exceeds totalMoney. UpgradePressed sets pVal through productValue, then productPurchase
 * either charges it, raises the part's level and price and sends DetailUpdate to targetObject, or
 * plays notiClip and shows a popup. Start must run first, because both sounds play through the
 * AudioSource it adds.
 */
using UnityEngine;

public class upgradeButton : MonoBehaviour {
	
	
	public tk2dSprite sprite;
	public int st;
	public bool pressed;
	
	public int pVal;
	public int playerMoney;
	
	public Transform popUp;
	public tk2dTextMesh popUpText;
	
	public AudioClip audioClip;
	public AudioClip notiClip;
	public AudioSource audioSource;
	
	public GameObject targetObject;
	
	
	public void Start () {

	audioSource = gameObject.AddComponent("AudioSource") as AudioSource;
	
	}

	/// <summary>
	/// The engine does not call this by itself, so it runs only when other code calls it. Color is
	/// a struct, so each branch edits a copy and assigns it back. With a price of 10000 and
	/// totalMoney of 9000, alpha becomes 0.2; otherwise it is 1.
	/// </summary>
	public void DUpdate () {
		st = sprite.spriteId;
		playerMoney = PlayerPrefs.GetInt("totalMoney");
		pVal = productValue(sprite.spriteId);
			if(pVal> playerMoney)
		{
		Color col = sprite.color;
		col.a = 0.2f;
		sprite.color = col;
		}
		else
		{
		Color col = sprite.color;
		col.a = 1;
		sprite.color = col;
			
		}
		}
	public void UpgradePressed()
	{
		playerMoney = PlayerPrefs.GetInt("totalMoney");
		pVal = productValue(sprite.spriteId);	
		pressed = !pressed;
		string name;
		string valName;
		
		if(sprite.spriteId == 2)// engine
		{
			
		name = "EngineLevel";
		valName = "EngineRs";
		productPurchase(name,valName,10000,25000,sprite.spriteId); 
		}
		else if(sprite.spriteId == 4)//intake
		{
		name = "IntakeLevel";
		valName = "IntakeRs";
		productPurchase(name,valName,9000,18000,sprite.spriteId);
		}
		else if(sprite.spriteId == 5)//nos
		{
		name = "NosLevel";
		valName = "NosRs";
		productPurchase(name,valName,12000,26000,sprite.spriteId);
		}
		else if(sprite.spriteId == 6)//turbo
		{
		name = "TurboLevel";
		valName = "TurboRs";
		productPurchase(name,valName,9000,16000,sprite.spriteId);
		}
		else if(sprite.spriteId == 7)//wheels
		{
		name = "WheelLevel";
		valName = "WheelRs";
		productPurchase(name,valName,7000,15000,sprite.spriteId);
		}
	}
	public void OnGUI()
	{
		
	}
	
	/// <summary>
	/// Reads the price key for the part: id 4 with selectedCarID 2 reads "IntakeRs2". An unmapped
	/// id or a missing key gives 0.
	/// </summary>
	public int productValue(int id)
	{
		
		int val = PlayerPrefs.GetInt("selectedCarID");
		if(id == 2)//engine
		 {
		 	val = PlayerPrefs.GetInt("EngineRs"+val);
		 }
		 else if (id == 4)//intake
		 {
		 val = PlayerPrefs.GetInt("IntakeRs"+val);
		 }
		 else if (id==5)//nos
		 {
		  val = PlayerPrefs.GetInt("NosRs"+val);
		 }
		 else if( id == 6)//turbo
		 {
		 	val = PlayerPrefs.GetInt("TurboRs"+val);
		 }
		 else if(id == 7)//wheels
		 {
		 	val = PlayerPrefs.GetInt("WheelRs"+val);
		 }
		 else
		 {
		 val =0;
		 }
		 return val;
	}
	
	public void productPurchase(string name,string valName,int val2,int val3, int spriteId)
	{
	int val = PlayerPrefs.GetInt("selectedCarID");
	name = name+val;
	valName = valName+val;
	// Each car id adds 4000 to both base prices, so the engine on car 2 is priced 18000 at level 2
	// and 33000 at level 3.
	val2 = val2+(4000*val);
	val3 = val3+(4000*val);
	int levelCheck;
	levelCheck = PlayerPrefs.GetInt(name);
	Debug.Log("product level ->" + levelCheck);
		// Relies on pVal as UpgradePressed just set it. The level may equal PlayerLevel, so a part
		// at level 0 can be bought at rank 0.
		if(pVal<= PlayerPrefs.GetInt("totalMoney") && levelCheck <= PlayerPrefs.GetInt("PlayerLevel"))
		{
			audioSource.PlayOneShot(audioClip);
			playerMoney = playerMoney- pVal;
			PlayerPrefs.SetInt("totalMoney", PlayerPrefs.GetInt("totalMoney") - pVal);
			levelCheck = levelCheck + 1;
			PlayerPrefs.SetInt(name, levelCheck);
			if(levelCheck == 2)//to increase value of level 2 product
			{
				PlayerPrefs.SetInt(valName, val2);
			}
			else if(levelCheck == 3)//to increase value of level 3 product
			{
				PlayerPrefs.SetInt(valName, val3);
			}
			PlayerPrefs.SetInt("totalUpgrades", PlayerPrefs.GetInt("totalUpgrades") + 1);
			targetObject.SendMessage("DetailUpdate", spriteId);
		}
		else
		{
			audioSource.PlayOneShot(notiClip);
			// Each refusal shows exactly one popup. A level above 3 reads SOLD first. The combined
			// money-and-rank case is checked before the money-only one, and the last branch covers
			// a level above PlayerLevel with enough money.
			if(levelCheck >3)
			{
				popUp.active = true;
				popUpText.text = "SOLD.";
				popUpText.Commit();
			}
			else if (pVal> PlayerPrefs.GetInt("totalMoney") && levelCheck > PlayerPrefs.GetInt("PlayerLevel"))
			{
				popUp.active = true;
				popUpText.text = "RAISE YOUR  RANK & MONEY TO BUY.";
				popUpText.Commit();
			}
			else if(pVal> PlayerPrefs.GetInt("totalMoney"))
			{
				popUp.active = true;
				popUpText.text = "EARN MONEY TO BUY.";
				popUpText.Commit();
			}
			else if (levelCheck != PlayerPrefs.GetInt("PlayerLevel"))
			{
				popUp.active = true;
				popUpText.text = "RAISE YOUR  RANK TO UNLOCK.";
				popUpText.Commit();
			}
			
			
		}
 }
		

}
