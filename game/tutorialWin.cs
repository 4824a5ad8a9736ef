/*
 * Decides on load whether the tutorial window appears. tutorialShow 0 with tutorialShowOnLaunch 0
 * shows it and clears tutorialPop, while tutorialShow 1 hides it and sets tutorialPop.
 */
using System;
[Serializable]
public class tutorialWin : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform tutorialWindow;
	[NonSerialized]
	public static bool tutorialPop;
	public virtual void  Start (){
		if(UnityEngine.PlayerPrefs.GetInt("tutorialShow")==0){
			// With tutorialShow 0 and tutorialShowOnLaunch 1, neither the window nor tutorialPop
			// is changed here.
			if(UnityEngine.PlayerPrefs.GetInt("tutorialShowOnLaunch")==0){
				tutorialPop = false;
				tutorialWindow.active = true;
				UnityEngine.Debug.Log("i am tutorialWin ");
			}
		}else if(UnityEngine.PlayerPrefs.GetInt("tutorialShow")==1){
			tutorialPop = true;
			tutorialWindow.active = false;
		}
	}
	public virtual void  Update (){}
public virtual void  Main (){}
}
