/*
 * When StartRick is called, copies the static front and back sprite ids from ComputerRickshaw onto
 * rickF and rickB.
 */
using System;

[System.Serializable]
public class smallCmpRick : UnityEngine.MonoBehaviour {
    public tk2dSprite rickF;
    public tk2dSprite rickB;
    public int spriteId;
    public smallCmpRick () {
    }
    public virtual  void  StartRick () {
        this.rickF.spriteId = ComputerRickshaw.rickFSpriteId;
        this.rickB.spriteId = ComputerRickshaw.rickBSpriteId;
    }
    public virtual  void  Main () {
    }
}
