using System;

[System.Serializable]
public class saveInfo : UnityEngine.MonoBehaviour {
    public saveInfo () {
    }
    public virtual  void  Start () {
    }
    public virtual  void  Update () {
    }
    public virtual  void  Main () {
    }
}
