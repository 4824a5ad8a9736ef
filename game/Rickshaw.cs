/*
 * Restores the player's rickshaw look from PlayerPrefs. It sets the front and back sprite ids,
 * then gives each part a sprite id saved under the part's object name.
 */
using UnityEngine;

[System.Serializable]
public class Rickshaw : MonoBehaviour
{
		public tk2dSprite rickF;
		public tk2dSprite rickB;
		public tk2dSprite[] RickParts;

		public virtual void Start ()
		{
				rickF.spriteId = PlayerPrefs.GetInt ("RickshawFrontcol");
				rickB.spriteId = PlayerPrefs.GetInt ("RickshawBackcol");
				
				
				for (int i=0; i<RickParts.Length; i++) {
						// GetInt returns 0 for a missing key. A part is shown only when its name
						// plus "status" holds the exact string "true".
						RickParts [i].spriteId = PlayerPrefs.GetInt (RickParts [i].name);
						
						if(PlayerPrefs.GetString(RickParts[i].name + "status") == "true")
							RickParts[i].active = true;
						else
							RickParts[i].active = false;
				}
		}
}
