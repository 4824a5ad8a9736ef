/*
 * Works the tutorial checkbox and OK button. SqurePressed toggles the tick sprite and the
 * tickactive flag. OkBtn closes the window and sets tutorialWin.tutorialPop, which lets the
 * username window appear. It always saves tutorialShowOnLaunch and saves tutorialShow only when
 * the box is ticked.
 */
using System;
[Serializable]
public class squrebtn : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform sqcolor;
	public bool tickactive;
	public UnityEngine.Transform tutorialWindow;
	public virtual void  Start (){
		tickactive = false;
		sqcolor.active = false;
	}
	public virtual void  Update (){}
	public virtual void  SqurePressed (){
		if(!tickactive){sqcolor.active = true;tickactive = true;}
		else if(tickactive == true){sqcolor.active = false;tickactive = false;}
	}
	public virtual void  OkBtn (){
		if(tickactive == true)UnityEngine.PlayerPrefs.SetInt("tutorialShow",1);
		tutorialWindow.active = false;
		tutorialWin.tutorialPop = true;
		UnityEngine.PlayerPrefs.SetInt("tutorialShowOnLaunch",1);
	}
public virtual void  Main (){}
}
