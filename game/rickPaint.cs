/*
 * Every frame, sets each decoration sprite's id from the pref named after its object, and shows it
 * only if the name plus status pref equals true.
 */
using UnityEngine;

public class rickPaint : MonoBehaviour {
	public tk2dSprite[] RickPaint;
	
	
	
	public void Start () {
	
	}
	
	public void Update () {
	for(int i =0;i<RickPaint.Length;i++)
	{
		RickPaint[i].spriteId = PlayerPrefs.GetInt(RickPaint[i].name);
			if(PlayerPrefs.GetString(RickPaint[i].name+"status") == "true")
				RickPaint[i].active = true;
			else
				RickPaint[i].active = false;
			
	}
	
	}
}
