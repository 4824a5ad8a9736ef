/*
 * Runs a profile panel that slides into view with player stats read from PlayerPrefs and slides
 * out again. profilelauncher hides RankCash and then the buttons one every 0.2 seconds, then sets
 * the static down flag. Update moves the panel down and refreshes the stats each frame until it
 * reaches its lower stop. backbuttonpressed sets up, which moves the panel to its upper stop, and
 * shows buttons again in reverse order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
[Serializable]
public class profile : UnityEngine.MonoBehaviour
{
	public float speed = 2;
	public UnityEngine.Transform[] buttons;
	public UnityEngine.Transform Rick;
	public UnityEngine.Transform RankCash;
	public tk2dTextMesh raceWon;
	public tk2dTextMesh upgrades;
	public tk2dTextMesh Pshift;
	public tk2dTextMesh Tcash;
	public tk2dTextMesh Ptiltle;
	public tk2dTextMesh experience;
	public tk2dTextMesh experienceReq;
	public tk2dTextMesh Rank;
	[NonSerialized]
	public static bool down = false;
	public bool up = false;
	public virtual void  Start (){
		down = false;
		up = false;
	}
	public virtual void  Update (){
		if (down == true) {updatestat();
			// Moves down at speed units per second until local y is at or below 0.9787492; the
			// last frame can overshoot slightly.
			if(this.transform.localPosition.y>0.9787492f)this.transform.Translate(UnityEngine.Vector3.down*speed*UnityEngine.Time.deltaTime);else down=false;}
		if (up == true) if(this.transform.localPosition.y<3.438278f)this.transform.Translate(UnityEngine.Vector3.up*speed*UnityEngine.Time.deltaTime);else up=false;
			
		
	}
	public virtual System.Collections.IEnumerator  profilelauncher (){
		RankCash.active=false;
		int i=0;
		while(i<buttons.Length-1){ buttons[i].active=false;
			yield return new UnityEngine.WaitForSeconds(0.2f);
			// Runs after the third button is hidden.
			if(i==2)mainmenuRick.pos = 3.03966f;
			i++;}
		
		down = true;
		
	}
	public virtual System.Collections.IEnumerator  backbuttonpressed (){
		up = true;
		// Indices 5 down to 0 are fixed, so the array needs at least six entries.
		int i=5;
		while(i>=0){ buttons[i].active=true;
			yield return new UnityEngine.WaitForSeconds(0.2f);
		i--;}
		
	}
	public virtual void  updatestat (){
		raceWon.text = UnityEngine.PlayerPrefs.GetInt("totalRacesWon").ToString()+"/"+UnityEngine.PlayerPrefs.GetInt("totalRaces").ToString();
		raceWon.Commit();
		upgrades.text = UnityEngine.PlayerPrefs.GetInt("totalUpgrades").ToString();
		upgrades.Commit();
		Pshift.text = UnityEngine.PlayerPrefs.GetInt("totalPshifts").ToString();
		Pshift.Commit();
		Tcash.text = "$ "+UnityEngine.PlayerPrefs.GetInt("totalMoneyEarned").ToString();
		Tcash.Commit();
		Ptiltle.text = UnityEngine.PlayerPrefs.GetString("username");
		Ptiltle.Commit();
		int Req;
		// Level 1 shows a 13500 XP target and level 2 shows 31500. Level 3 shows a completion
		// text, and any other value leaves Rank's text unchanged.
		if(UnityEngine.PlayerPrefs.GetInt("PlayerLevel")==1){Rank.text = "Beginner";Req = 13500;experienceReq.text = Req.ToString()+" XP";experienceReq.Commit();}
			else if(UnityEngine.PlayerPrefs.GetInt("PlayerLevel")==2){Rank.text = "Intermediate";Req = 31500;experienceReq.text = Req.ToString()+" XP";experienceReq.Commit();}
				else if(UnityEngine.PlayerPrefs.GetInt("PlayerLevel")==3){Rank.text = "Advance";experienceReq.text = "levels completed";experienceReq.Commit();}
		Rank.Commit();
		// Derived rather than stored: 12 races won shows 3600 XP.
		int xp = UnityEngine.PlayerPrefs.GetInt("totalRacesWon")*300;
		experience.text = xp.ToString()+" XP";
		experience.Commit();
		
	}
public virtual void  Main (){}
}
