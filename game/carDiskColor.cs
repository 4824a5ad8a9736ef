/*
 * Tints carLayer2 once at Start with the RGB stored under colR, colG and colB plus carNo; missing
 * keys read as 0, which gives black.
 */
using UnityEngine;

public class carDiskColor : MonoBehaviour {

public tk2dSprite carLayer2;	

public string carNo;

	public void Start () {
	Color col = new Color ();
		col.r=PlayerPrefs.GetFloat("colR"+carNo); // getting RGB values from the player prefs
		col.g=PlayerPrefs.GetFloat("colG"+carNo);
		col.b=PlayerPrefs.GetFloat("colB"+carNo);
		col.a=1;
		carLayer2.color=col;
	}

	public void Update () {

	}
}
