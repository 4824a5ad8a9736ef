using System;

[System.Serializable]
public class saveInfo : UnityEngine.MonoBehaviour {
    [System.NonSerializedAttribute ()]
    public static bool launched = false;
    public saveInfo () {
    }
    /// <summary>
    /// Gives the player's level its first value, 1 (Beginner), and clears the tutorial's
    /// once-a-launch flag at the first menu of each launch, before the tutorial looks at it.
    /// </summary>
    public virtual  void  Awake () {
        if (!UnityEngine.PlayerPrefs.HasKey("PlayerLevel")) UnityEngine.PlayerPrefs.SetInt("PlayerLevel", 1);
        if (!launched) { launched = true; UnityEngine.PlayerPrefs.SetInt("tutorialShowOnLaunch", 0); }
    }
    public virtual  void  Start () {
    }
    public virtual  void  Update () {
    }
    public virtual  void  Main () {
    }
}
