/*
 * Moves the object right each frame at speed units per second until its local x reaches the static
 * pos; after that it waits for profile.down, then sets its world x to a fixed value and
 * deactivates it.
 */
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
        if (transform.localPosition.x >= pos) {
            if (profile.down == true) {
                UnityEngine.Debug.Log("i am in ");
                var tran = transform.position;
                tran.x = -4.47238F;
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
