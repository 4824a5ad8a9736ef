/*
 * pressed and Update have empty bodies, so the component does nothing.
 */
using System;
[Serializable]
public class settingbtn : UnityEngine.MonoBehaviour
{
	public virtual void  pressed (){}
	public virtual void  Update (){}
public virtual void  Main (){}
}
