using UnityEngine;
using System.Collections;
[System.Serializable]
public class ExitBtns : MonoBehaviour {
  

    // A popup will come 
    public Transform ExitPopup;
    public Transform Tutorialwindow;

	public Transform[] obj;
	
    //Ok button Function
     public virtual IEnumerator OkBtn()
    {
        // Quits 0.1 s after the press.
        yield return new WaitForSeconds(0.1f);
        Application.Quit();

    }// End of Ok button 
    
    // Cancel Button Function
     public virtual void CancelBtn()
    {
		// Undoes the back-key popup: shows the three hidden objects, clears the flags and lets the
		// popup open again.
		obj[0].active = true;
		obj[1].active = true;
		obj[2].active = true;
		// The tutorial comes back if the back key hid it while it was up.
		if(PlayerPrefs.GetInt("tutorialShow")==0 && PlayerPrefs.GetInt("tutorialShowOnLaunch")==0)
		Tutorialwindow.active = true;
        Username.closeApp = false;

        ExitPopup.active = false;
        RickshawSound.StopMusic = false;

        Exit.open=false;
    }// End of Cancel button 
    
}
