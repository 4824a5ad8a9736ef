/*
 * Sends a named message to a target object when the Android back key or the bacttoPaintSec button
 * is used, and can save prefs and load the main menu.
 */
using UnityEngine;

public class andriodBackBtn : MonoBehaviour {

	public GameObject target; 
	public string messageName = "";


	public void Start () {}

	public void Update ()
	{ 
		if(Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
		{
			target.SendMessage(messageName);
		}
	}
	
	public void back()
	{
		PlayerPrefs.Save();
		Application.LoadLevelAsync("mainMenufinal");
	}
	public void bacttoPaintSec()
	{
		target.SendMessage(messageName);
	}
}
