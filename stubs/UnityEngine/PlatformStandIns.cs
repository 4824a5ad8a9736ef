// Stand-ins for two outside services that the result scene sends to: a platform score service
// (Results sends PostScore to the object named "ScorePoster") and an ad display (resultScreenDisplay
// sends ShowAddResult to its AddDisplay). Neither is rebuilt: each logs what it was given.
using UnityEngine;

public class ScorePoster : MonoBehaviour
{
	public void PostScore()
	{
		Debug.Log("ScorePoster stand-in: PostScore, totalMoneyEarned " + PlayerPrefs.GetInt("totalMoneyEarned"));
	}
}

public class AdDisplay : MonoBehaviour
{
	public void ShowAddResult()
	{
		Debug.Log("AdDisplay stand-in: ShowAddResult");
	}
}
