/*
 * While the first touch moves, it drags scrollPosition vertically by the touch delta times frame
 * time. It hides player once the position rises above 0.1749138.
 */
using UnityEngine;

[System.Serializable]
public class Scroll : MonoBehaviour
{
	public Transform scrollPosition;
	public Transform player;
		
	void Start ()
	{
	
	}
	
	void Update ()
	{
		if(Input.touchCount > 0)
		{
			if(Input.GetTouch(0).phase == TouchPhase.Moved)
			{
				var newY = scrollPosition.position.y + Input.GetTouch(0).deltaPosition.y * Time.deltaTime;
				
				var pos = scrollPosition.position;
				
				pos.y = newY;
				
				scrollPosition.position = pos;
			
				// player is never shown again from here, even after scrolling back down.
				if(!(scrollPosition.position.y <= 0.1749138f))
					player.active = false;
			}
		}
	}
}
