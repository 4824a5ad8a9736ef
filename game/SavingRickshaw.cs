/*
 * Runs the paint screen for the selected car. It remembers the car's stored colour at startup,
 * charges paintRate from totalMoney to save the colour shown on carLayer2, and can revert to the
 * remembered colour or to white. Colours are kept as three floats per car under colR, colG and
 * colB keys suffixed by selectedCarID, and every method here reads or writes that same slot.
 */
using UnityEngine;
using System.Collections;

public class SavingRickshaw : MonoBehaviour
{
	public tk2dSprite[] Rickdecor;
	public string str;
	public Transform restBtnOption;
	public bool[] previousRickdecor;
	public int[] previousRickdecorSp;
	public Transform[] thingsToHide;
	public Transform[] sliders;
	public float[] slidersPos;
	
	public Transform RickshawDecor;
	
	public tk2dSprite carLayer2;

	public Color PreviousCol;
	
	public Transform paintPopUp;
	public int paintRate;
	public Transform applyBtn;
	public Transform costPaint;
	
	
	
	public void Start (){
		// Missing keys read as 0, so a car with no saved colour starts as opaque black here; alpha
		// is fixed at 1 because only RGB is stored.
		PreviousCol.r = PlayerPrefs.GetFloat("colR" + PlayerPrefs.GetInt("selectedCarID"));
		PreviousCol.g = PlayerPrefs.GetFloat("colG" + PlayerPrefs.GetInt("selectedCarID"));
		PreviousCol.b = PlayerPrefs.GetFloat("colB" + PlayerPrefs.GetInt("selectedCarID"));
		PreviousCol.a = 1;
		Debug.Log("r-> " +PreviousCol);
	}
	public void Update () {

	}
	
	
	public void SaveRickShawBack()
	{	
		
	}
	
	public void Applycolor()
	{
		// With 500 money and a rate of 200, the colour is saved and 300 remains; with 150 the
		// popup shows and nothing is stored.
		if(PlayerPrefs.GetInt("totalMoney")>=paintRate){
			PlayerPrefs.SetFloat("colR" + PlayerPrefs.GetInt("selectedCarID"), carLayer2.color.r);
			PlayerPrefs.SetFloat("colG" + PlayerPrefs.GetInt("selectedCarID"), carLayer2.color.g);
			PlayerPrefs.SetFloat("colB" + PlayerPrefs.GetInt("selectedCarID"), carLayer2.color.b);
			PlayerPrefs.SetInt("totalMoney", PlayerPrefs.GetInt("totalMoney") - paintRate);
			
		}
		else
		{
			paintPopUp.active = true;
		}
		// The apply and cost controls are hidden after either outcome.
		applyBtn.active = false;
		costPaint.active = false;
	
	}
	
	public void ResetColor()
	{
		Debug.Log(" reset button pressed in paint ");
		if(restBtnOption.active == false)
			restBtnOption.active = true;
		else
			restBtnOption.active = false;
	}
	public IEnumerator ResetToLast () {
     // PreviousCol is only set in Start, so this restores the colour from scene start, not the
     // last applied one; like ResetToOriginal it runs only through StartCoroutine, and it hides
     // the option after 0.1 seconds.
     carLayer2.color = PreviousCol;
     		PlayerPrefs.SetFloat("colR" + PlayerPrefs.GetInt("selectedCarID"), carLayer2.color.r);
			PlayerPrefs.SetFloat("colG" + PlayerPrefs.GetInt("selectedCarID"), carLayer2.color.g);
			PlayerPrefs.SetFloat("colB" + PlayerPrefs.GetInt("selectedCarID"), carLayer2.color.b);
     yield return new WaitForSeconds (.1f);
     restBtnOption.active = false;
     }
    
    public IEnumerator ResetToOriginal()
    {
     carLayer2.color = Color.white;
     		PlayerPrefs.SetFloat("colR" + PlayerPrefs.GetInt("selectedCarID"), carLayer2.color.r);
			PlayerPrefs.SetFloat("colG" + PlayerPrefs.GetInt("selectedCarID"), carLayer2.color.g);
			PlayerPrefs.SetFloat("colB" + PlayerPrefs.GetInt("selectedCarID"), carLayer2.color.b);
     yield return new WaitForSeconds (.1f);
     restBtnOption.active = false;
    }
	
	public void thingsToHideAndShow(bool option)
	{
		for(int i =0;i< thingsToHide.Length;i++)
		{
			thingsToHide[i].active = option;
		}	
	}
	
	/// <summary>
	/// Maps indices 0 to 11 to a fixed permutation of sprite ids; any other input returns 0, the
	/// same result as index 3.
	/// </summary>
	public int SpriteIdWithColor(int number)
	{
		if(number == 0)
			return 5;
		if(number == 1)
			return 4;
		if(number ==2)
			return 1;
		if(number ==3)
			return 0;
		if(number ==4)
			return 3;
		if(number ==5)
			return 10;
		if(number ==6)
			return 8;
		if(number ==7)
			return 11;
		if(number ==8)
			return 9;
		if(number ==9)
			return 6;
		if(number ==10)
			return 2;
		if(number ==11)
			return 7;
		return 0;
	}
	
	
}
