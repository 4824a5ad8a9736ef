/*
 * Each frame, once the static isDone flag and tutorialWin.tutorialPop are both true, this shows
 * the splash. It hides the first four Btns and shows the hand if the stored selectedCar is 0, and
 * otherwise does the reverse.
 */
using UnityEngine;

[System.Serializable]
public class CheckingUser : MonoBehaviour
{
public Transform[] Btns;
public Transform garageBtn;
public Transform CselectionBtn;
public Transform leaderboardBtn;
public Transform profileBtn;
public Transform storeBtn;
public Transform splash;
public Transform splashhand;
public static bool  isDone=false;

public void Start(){
splashhand.active=false;
}
public void Update()
{
	if(isDone==true && tutorialWin.tutorialPop==true)
	{
		// GetInt also returns 0 when the key was never saved.
		if(PlayerPrefs.GetInt("selectedCar")==0)
		{
			for(int i=0;i<4;i++)
			{
			Btns[i].active = false;
			}
			splashhand.active = true;
		}
		else
		{
			for(int j=0;j<4;j++)
			{
			Btns[j].active = true;
			}

			splashhand.active = false;
		}	
		
		splash.active=true;
		// Clearing the flag makes this block run once per time isDone is set.
		isDone=false;
	}
}
}
