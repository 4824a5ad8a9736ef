/*
 * Logs a fixed message whenever Click is called; the constructor and Main do nothing.
 */
using System;

[System.Serializable]
public class gui : UnityEngine.MonoBehaviour {
    public gui () {
    }
    public virtual  void  Click () {
        UnityEngine.Debug.Log(" i am clicked by ur finger ");
    }
    public virtual  void  Main () {
    }
}
