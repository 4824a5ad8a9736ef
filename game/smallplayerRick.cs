/*
 * At Start, sets the front and back sprites to the ids saved in PlayerPrefs under RickshawFrontcol
 * and RickshawBackcol; a missing key yields 0.
 */
using System;

[System.Serializable]
public class smallplayerRick : UnityEngine.MonoBehaviour {
    public tk2dSprite rickF;
    public smallplayerRick () {
    }
    public tk2dSprite rickB;
    public virtual  void  Start () {
        this.rickF.spriteId = UnityEngine.PlayerPrefs.GetInt("RickshawFrontcol");
        this.rickB.spriteId = UnityEngine.PlayerPrefs.GetInt("RickshawBackcol");
    }
    public virtual  void  Main () {
    }
}
