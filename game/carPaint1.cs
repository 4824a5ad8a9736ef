/*
 * Switches the paint screen between its paint controls and the upgrade section. The static
 * paintSec and garageSec flags record which one is showing, and Start resets them to paint.
 */
using UnityEngine;

public class carPaint1 : MonoBehaviour {

public Transform applyBtn;
public Transform upgradebtn;
public Transform resetbtn;
public Transform colorPicker;

public Transform upgradeSection;

public Transform resetbtnopt;

public Transform costPaint;

public static bool garageSec;
public static bool paintSec;

public Transform backBtn;
public void Start () {
garageSec=false;
paintSec=true;
 
	}

	public void Update () {
	
	}
	public void gargeButtonPressed(){    // it shows the upgrade section
	
	
	paintSec=false;
	garageSec=true;
	applyBtn.active=false;
	costPaint.active=false;
	upgradebtn.active=false;
	resetbtn.active=false;
	colorPicker.active=false;
	upgradeSection.active=true;
	resetbtnopt.active=false;
	backBtn.active=false;
	}
	/// <summary>
	/// applyBtn, costPaint and resetbtnopt, which gargeButtonPressed hid, are not shown again here.
	/// </summary>
	public void backToPaintSection(){
	paintSec=true;
	garageSec=false;
	upgradebtn.active=true;
	resetbtn.active=true;
	colorPicker.active=true;
	upgradeSection.active=false;
	backBtn.active=true;
	}
}
