using UnityEngine;

/*
*   Store important values to be displayed
*/
[System.Serializable]
public class Num : MonoBehaviour {
	
	/// <summary>
	/// Static, so one shared value for all instances, kept across scene loads.
	/// </summary>
	public static int launchAdd = 1;
	public static int roundAdd = 1;
	
	public void Main () {}
}
