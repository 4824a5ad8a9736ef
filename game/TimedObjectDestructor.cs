/*
 * Destroys its game object timeOut seconds after Awake, first unparenting children when
 * detachChildren is set so they outlive it.
 */
using System;
using UnityEngine;

[Serializable]
public class TimedObjectDestructor : MonoBehaviour
{
	public TimedObjectDestructor()
	{
		this.timeOut = 1f;
	}

	public virtual void Awake()
	{
		// Invoke finds DestroyNow by name, so renaming it silently stops the timer.
		base.Invoke("DestroyNow", this.timeOut);
	}

	public virtual void DestroyNow()
	{
		if (this.detachChildren)
		{
			base.transform.DetachChildren();
		}
		UnityEngine.Object.DestroyObject(base.gameObject);
	}

	public virtual void Main()
	{
	}

	public float timeOut;

	public bool detachChildren;
}
