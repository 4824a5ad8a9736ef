/*
 * Routes the first touch each frame to one of two modes, chosen by whether paint is active. Paint
 * mode drags two sliders vertically inside fixed world-space bands. It also sends colorrick to any
 * touched ColorButton, on touch began or moved. The other mode, on touch began only, sends a
 * message to the touched object chosen by its tag.
 */
using UnityEngine;

[System.Serializable]
public class touchtest : MonoBehaviour
{
	
	public Transform slider;
	public Transform slider2;
	public float speed = 2;
	public Transform paint;
	void Start ()
	{
	}
	
	
	void Update ()
	{
		if(paint.active)
			paintFun();
		else
			nonPaint();	
	}
	
	public virtual void paintFun()
	{
		// This logs on every frame while paint is active.
		Debug.Log(" i am in paint fun ");
		RaycastHit hit = new RaycastHit();
		
		if(Input.touchCount > 0)
		{
			if(Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(0).phase == TouchPhase.Began)
			{
				// The ray uses this object's camera, while the touch point below uses Camera.main.
				Ray ray = camera.ScreenPointToRay(Input.GetTouch(0).position);
				
				Vector3 touchPoint = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
				
				// Slider moves happen only for y strictly between 0.47 and 2.276.
				if(!(touchPoint.y >= 2.276f) && !(touchPoint.y <= 0.47f))
				{
					// The x band from 1.07 to 1.22 moves slider, and 1.392487 to 1.534446 moves
					// slider2. Only y changes, and it is set to the touch's y.
					if(!(touchPoint.x >= 1.22f) && !(touchPoint.x <= 1.07f))
					{
						var pos = slider.position;
			
						pos.y = touchPoint.y;
			
						slider.position = pos;
			
					}
		
					else if(!(touchPoint.x >= 1.534446f) && !(touchPoint.x <= 1.392487f))
					{
						var pos = slider2.position;
			
						pos.y = touchPoint.y;
			
						slider2.position = pos;
					}	
				}
			
				// The raycast does not depend on the slider bands, so one touch can move a slider
				// and colour in the same frame.
				if(Physics.Raycast(ray, out hit))
				{
					if(hit.transform.gameObject.tag == "ColorButton")
						hit.transform.gameObject.SendMessage("colorrick");
		
				}
			}
		}
	}
	
	
	public virtual void nonPaint()
	{
		RaycastHit hit = new RaycastHit();
		
		if(Input.touchCount > 0)
		{
			if(Input.GetTouch(0).phase == TouchPhase.Began)
			{
				Ray ray = camera.ScreenPointToRay(Input.GetTouch(0).position);
				
				if(Physics.Raycast(ray, out hit))
				{
					// The up and down checks exclude each other, but the later tag checks run as
					// separate tests.
					if(hit.transform.gameObject.tag == "upButtons")
					{
						Debug.Log("i am hit by ur finger");
						hit.transform.gameObject.SendMessage("changeSprites");
					}
					else if(hit.transform.gameObject.tag == "downButtons")
					{
						Debug.Log("i am hit down by ur finger");
						hit.transform.gameObject.SendMessage("changeSpritesRev");
					}
					if(hit.transform.gameObject.tag == "artButton")
					{
						Debug.Log("i am hit down on motifs");
						hit.transform.gameObject.SendMessage("change");
					}
					// BroadcastMessage also reaches the hit object's children, unlike SendMessage
					// above.
					if(hit.transform.gameObject.tag == "upgradeButton")
						hit.transform.gameObject.BroadcastMessage("UpgradePressed");	
					
					// StartButton sends the same UpgradePressed message as upgradeButton.
					if(hit.transform.gameObject.tag == "StartButton")
					{
						Debug.Log("start Button ptressed");
						hit.transform.gameObject.BroadcastMessage("UpgradePressed");
					}
		
				}
			}
		}
	}
}
