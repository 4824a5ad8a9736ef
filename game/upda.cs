using System;
using UnityEngine;

/// <summary>
/// Unity still calls these empty Start and Update methods while the component is enabled.
/// </summary>
[Serializable]
public class upda : MonoBehaviour
{
	// Start is called before the first frame update
	public virtual void Start()
	{
	}

	// Update is called once per frame
	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
