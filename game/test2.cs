/*
 * Each frame, copies the saved cash total and player level from PlayerPrefs into two tk2d text
 * meshes and commits them.
 */
using System;
using UnityEngine;

[System.Serializable]
public class test2 : UnityEngine.MonoBehaviour
{
	public tk2dTextMesh money;

	public tk2dTextMesh rank;

	public test2()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		money.text = $"CASH : {UnityEngine.PlayerPrefs.GetInt("totalMoney")} $";
		money.Commit();
		// Levels outside 1 to 3 leave rank's previous text unchanged.
		if (UnityEngine.PlayerPrefs.GetInt("PlayerLevel") == 1)
		{
			rank.text = "RANK : Beginner";
		}
		else if (UnityEngine.PlayerPrefs.GetInt("PlayerLevel") == 2)
		{
			rank.text = "RANK : Intermediate";
		}
		else if (UnityEngine.PlayerPrefs.GetInt("PlayerLevel") == 3)
		{
			rank.text = "RANK : Advance";
		}
		rank.Commit();
	}

	public virtual void Main()
	{
	}
}
