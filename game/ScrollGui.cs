/*
 * Draws an immediate-mode scrolling item list laid out for 1280x720 and scaled to the screen.
 * Update turns the scroll button's y into the list's vertical offset. OnGUI draws the background,
 * the item buttons, the overlay, the button and the selected item's label.
 */
using UnityEngine;

[System.Serializable]
public class ScrollGui : MonoBehaviour
{
	public Texture BackGround;
	public Texture OverLap;
	public Texture Button;
	public Texture Item_BackGround;
	private float Button_y;
	private float Button_x;
	private bool moving;
	private int old_y;
	private int old_button;
	private float Item_x;
	private float Item_y;
	public string[] Items;
	public GUIStyle Item_wording;
	public int selected;
	public float w_ratio;
	public float h_ratio;
	   
	void Start ()
	{
		w_ratio = Screen.width;
		h_ratio = Screen.height;
		// Example: on a 1920x1080 screen both ratios are 1.5, so every layout number is scaled by
		// 1.5.
		w_ratio /= 1280;
		h_ratio /= 720;
		Button_y = 60 * h_ratio;
		Button_x = 406 * w_ratio;
		Item_y = 66 * h_ratio;
		Item_x = 66 * w_ratio;
	}
	
	// Update is called once per frame
	void Update ()
	{
		Scroll_Button_Move();
		Scroll_Items();
	}

	public virtual void Scroll_Button_Move ()
	{
	}

	public virtual void Scroll_Items ()
	{
		// max_y is how far the list overflows its 590-unit window. For example, 30 items at ratio
		// 1 give 990 - 590 = 400.
		float max_y = Items.Length*33*h_ratio-590*h_ratio;
		// Button_y from 60 to 604 maps linearly onto 0 to max_y. At 60 the list starts at 66; at
		// 604 it starts at 66 - 400 with the example above.
		Item_y = 66*h_ratio-max_y*((Button_y-60*h_ratio)/(544*h_ratio));
	}

	public virtual void OnGUI ()
	{
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), BackGround, ScaleMode.StretchToFill);
		for (int j = 0;j < Items.Length; j++) {
			GUI.DrawTexture (new Rect (Item_x, Item_y + j * 33 * h_ratio, 318 * w_ratio, 33 * h_ratio), Item_BackGround, ScaleMode.StretchToFill);
			// A click stores the item's index, which the label below shows as Items[selected].
			if(GUI.Button(new Rect(Item_x,Item_y + j*33*h_ratio,318*w_ratio,33*h_ratio),Items[j],Item_wording))
				selected = j;
		}
		// The overlay is drawn after the items, so it covers the parts of the list outside the
		// window.
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), OverLap, ScaleMode.StretchToFill);
		GUI.DrawTexture (new Rect (Button_x, Button_y, 38 * w_ratio, 58 * h_ratio), Button, ScaleMode.StretchToFill);
		GUI.Box(new Rect(500*w_ratio,500*h_ratio,600*w_ratio,100*h_ratio),"Item:"+Items[selected],Item_wording);
		
	}
}
