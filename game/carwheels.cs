/*
 * Each frame spins the transform about local z at rate degrees per second.
 */
using System;
using UnityEngine;

[Serializable]
public class carwheels : MonoBehaviour
{
	public float rate;

	public virtual void Update()
	{
		this.transform.Rotate(0f, 0f, this.rate * Time.deltaTime);
	}

	public virtual void Main()
	{
	}
}
