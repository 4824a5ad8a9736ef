using System;

[System.Serializable]
public class mainmenuRick : UnityEngine.MonoBehaviour {
    public float speed;
    public mainmenuRick () {
    }
    [System.NonSerializedAttribute ()]
    public static float pos = -0.7519161F;
    public virtual  void  Start () {
    }
    public virtual  void  Update () {
        var temp = true;
        if (transform.localPosition.x >= pos) {
            if (profile.down == temp) {
                UnityEngine.Debug.Log("i am in ");
                var temppos = -4.47238F;
                var tran = transform.position;
                tran.x = temppos;
                transform.position = tran;
                transform.active = false;
            }
        } else {
            transform.Translate(UnityEngine.Vector3.right * speed * UnityEngine.Time.deltaTime);
        }
    }
    public virtual  void  Main () {
    }
}
