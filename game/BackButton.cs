/*
 * Saves prefs and loads the main menu scene, or exports the rickshaw's colour and decoration prefs
 * to a text file.
 */
using UnityEngine;
using System.IO;

public class BackButton : MonoBehaviour
{
	
	public static bool artsection = false;
	public static bool upgradesection = false;
	public void Start (){
		
	}
	
	public void backToMenu() {
		// Saving before the scene change writes pending preference changes to disk so they survive
		// the load.
		PlayerPrefs.Save();
		Application.LoadLevel("mainMenufinal");
	}
	
	public void saveRickshawStat() {
		Debug.Log(" saving data ");
		// Creates or overwrites r.txt in the data folder with one value per line: two colour ints,
		// then an id and status pair per decoration, so any reader depends on this order.
		StreamWriter writer = new StreamWriter(Application.dataPath +"/r.txt");
    	writer.WriteLine (PlayerPrefs.GetInt("RickshawFrontcol"));
    	writer.WriteLine (PlayerPrefs.GetInt("RickshawBackcol"));
    	writer.WriteLine (PlayerPrefs.GetInt("back"));
    	writer.WriteLine (PlayerPrefs.GetString("backstatus"));
    	writer.WriteLine (PlayerPrefs.GetInt("backBorder"));
    	writer.WriteLine (PlayerPrefs.GetString("backBorderstatus"));
    	writer.WriteLine (PlayerPrefs.GetInt("doorBorder"));
    	writer.WriteLine (PlayerPrefs.GetString("doorBorderstatus"));
    	writer.WriteLine (PlayerPrefs.GetInt("Motif"));
    	writer.WriteLine (PlayerPrefs.GetString("Motifstatus"));
    	writer.WriteLine (PlayerPrefs.GetInt("strips"));
    	writer.WriteLine (PlayerPrefs.GetString("stripsstatus"));
    	
    	//Save the file.
    	writer.Close();

	}
}
