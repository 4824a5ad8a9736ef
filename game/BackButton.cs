using UnityEngine;
using System.IO;

public class BackButton : MonoBehaviour
{
	
	public static bool artsection = false;
	public static bool upgradesection = false;
	public void Start (){
		
	}
	
	public void backToMenu() {
		PlayerPrefs.Save();
		Application.LoadLevel("mainMenufinal");
	}
	
	public void saveRickshawStat() {
		Debug.Log(" saving data ");
		StreamWriter kk = new StreamWriter(Application.dataPath +"/r.txt");
    	kk.WriteLine (PlayerPrefs.GetInt("RickshawFrontcol"));
    	kk.WriteLine (PlayerPrefs.GetInt("RickshawBackcol"));
    	kk.WriteLine (PlayerPrefs.GetInt("back"));
    	kk.WriteLine (PlayerPrefs.GetString("backstatus"));
    	kk.WriteLine (PlayerPrefs.GetInt("backBorder"));
    	kk.WriteLine (PlayerPrefs.GetString("backBorderstatus"));
    	kk.WriteLine (PlayerPrefs.GetInt("doorBorder"));
    	kk.WriteLine (PlayerPrefs.GetString("doorBorderstatus"));
    	kk.WriteLine (PlayerPrefs.GetInt("Motif"));
    	kk.WriteLine (PlayerPrefs.GetString("Motifstatus"));
    	kk.WriteLine (PlayerPrefs.GetInt("strips"));
    	kk.WriteLine (PlayerPrefs.GetString("stripsstatus"));
    	
    	//Save the file.
    	kk.Close();

	}
}
