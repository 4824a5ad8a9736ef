/*
 * On Android, opens the exit popup when the back key is pressed. The first press plays a sound,
 * sets the shared closeApp and StopMusic flags, and hides the tutorial and three other objects.
 * The static open flag blocks repeats while the key is held, until ExitBtns.CancelBtn clears it
 * and restores those objects.
 */
using UnityEngine;
[System.Serializable]
public class Exit : MonoBehaviour {

    public Transform ExitPopup;
    public Transform Tutorialwindow;
    public AudioClip audioClip;
    public AudioSource audioSource;
    public static bool open ;
	/// <summary>
	/// Needs at least three entries, since the first three are hidden.
	/// </summary>
	public Transform[] hideobj;
    public virtual void Start()
    {
        audioSource = gameObject.AddComponent("AudioSource") as AudioSource;
        open = false;
    }
    public virtual void Update()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKey(KeyCode.Escape))
            {
                if((open)==false){
                Username.closeApp = true;
                RickshawSound.StopMusic=true;
                audioSource.PlayOneShot(audioClip);
                if(PlayerPrefs.GetInt("tutorialShowOnLaunch")==0)
                Tutorialwindow.active = false;
                
                if (ExitPopup.active != true)
                    ExitPopup.active = true;
                open=true;
				hideobj[0].active = false;
				hideobj[1].active = false;
				hideobj[2].active = false;
                                }
            }
        }
    }
	
}
