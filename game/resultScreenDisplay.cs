/*
 * Reveals the race result rows one at a time after another script sets the static run flag.
 * Display clears run at once, shows the background and six rows with a sec-second wait before
 * each, then sets done. It then shows either the registration item with the buttons or the popup,
 * and sends ShowAddResult once. While done is set, Update starts SucessBtn each frame. That
 * coroutine does nothing until Sucess is set, then shows the buttons and clears both flags.
 */
using System;
using System.Collections;
using System.Collections.Generic;
[Serializable]
public class resultScreenDisplay : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform playerTime;
	public UnityEngine.Transform oppTime;
	public UnityEngine.Transform raceBonus;
	public UnityEngine.Transform pShift;
	public UnityEngine.Transform gShift;
	public UnityEngine.Transform total;
	public UnityEngine.Transform restartbtn;
	public UnityEngine.Transform menubtn;
	public float sec;
	[NonSerialized]
	public static bool run;
	public UnityEngine.Transform popUp;
	public UnityEngine.Transform dataStaus;
	public UnityEngine.Transform RegUser;
	[NonSerialized]
	public static bool displaybtn = false;
	[NonSerialized]
	public static bool displayReg = false;
	[NonSerialized]
	public static bool Sucess = false;
	public bool done = false;
	public UnityEngine.GameObject contentRequesterGameObject;
	public UnityEngine.Transform bg;
	public UnityEngine.Transform AddDisplay;
	public bool addshow = false;
	public virtual void  Start (){
		displaybtn = false;
		displayReg = false;
		Sucess = false;
		done = false;
		addshow = false;
		
	}
	public virtual System.Collections.IEnumerator  Display (){
		// Cleared first so that Update does not start a second Display on the next frame.
		resultScreenDisplay.run = false;
		bg.active = true;
		// With sec = 0.5, total appears after six waits (3 seconds) and done is set at 3.5
		// seconds.
		yield return new UnityEngine.WaitForSeconds(sec);
		playerTime.active = true;
		yield return new UnityEngine.WaitForSeconds(sec);
		oppTime.active = true;
		yield return new UnityEngine.WaitForSeconds(sec);
		raceBonus.active = true;
		yield return new UnityEngine.WaitForSeconds(sec);
		pShift.active = true;
		yield return new UnityEngine.WaitForSeconds(sec);
		gShift.active = true;
		yield return new UnityEngine.WaitForSeconds(sec);
		total.active = true;
		yield return new UnityEngine.WaitForSeconds(sec);
		done = true;
		if(resultScreenDisplay.displayReg == true){RegUser.active = true;StartCoroutine(displayBtn());}	
		else if(Results.popUpShow == true){
		popUp.active = true;
		yield return new UnityEngine.WaitForSeconds(0.1f);
		}
		// addshow keeps the message to one per load, since Start resets it.
		if(!addshow){
				AddDisplay.SendMessage("ShowAddResult");
				addshow = true;
			}
		}
	public virtual void  Update (){
		if(resultScreenDisplay.run == true)StartCoroutine(Display());
		// Starts a coroutine every frame while done is set; each ends at once until Sucess becomes
		// true.
		if(done==true)StartCoroutine(SucessBtn());
		
	}
	public virtual System.Collections.IEnumerator  displayBtn (){
		yield return new UnityEngine.WaitForSeconds(0.1f);
		restartbtn.active=true;
		menubtn.active=true;
		
	}
	public virtual System.Collections.IEnumerator  SucessBtn (){
		if(Sucess==true){yield return new UnityEngine.WaitForSeconds(0.1f);
		restartbtn.active=true;
		menubtn.active=true;
		Sucess = false;
		done=false;}
	}
public virtual void  Main (){}
}
