/*
 * Loads the carMainMenu scene whenever backfunc is called.
 */
using UnityEngine;

[System.Serializable]
public class backtoMenu : MonoBehaviour
{
	public void Start () {

	}

	public void backfunc () {
		Application.LoadLevel("carMainMenu");
	}
}
