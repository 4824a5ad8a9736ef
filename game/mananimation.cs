/*
 * Alternates a tk2dSprite between sprite ids 2 and 3 every changeRate seconds (0.5 by default),
 * keeping the next due time in nextChange.
 */
using System;

[System.Serializable]
public class mananimation : UnityEngine.MonoBehaviour {
    public tk2dSprite sprite;
    public float changeRate;
    private float nextChange;
    public mananimation () {
        this.changeRate = 0.5F;
    }
    public virtual  void  Start () {
    }
    public virtual  void  Update () {
        if (UnityEngine.Time.time > nextChange) {
            nextChange = (UnityEngine.Time.time + changeRate);
            // Any id other than 2, including the one it starts with, switches to 2.
            if (sprite.spriteId == 2) {
                sprite.spriteId = 3;
            }
            else {
                sprite.spriteId = 2;
            }
        }
    }
    public virtual  void  Main () {
    }
}
