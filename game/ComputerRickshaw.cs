/*
 * Gives a computer rickshaw a random look when it starts. It picks random front and back colours,
 * one of three back decorations from a single roll, and a random motif. It then sends StartRick to
 * smallRick.
 */
using UnityEngine;

[System.Serializable]
public class ComputerRickshaw : MonoBehaviour
{
		public tk2dSprite rickF;
		public tk2dSprite rickB;
		public tk2dSprite rickBack;
		public int spriteId;
		public GameObject smallRick;
		public tk2dSprite rickbackborder;
		public tk2dSprite rickdoorBorder;
		public tk2dSprite rickMotif;
		public tk2dSprite rickStrips;
		[System.NonSerialized]
		public static int rickFSpriteId;
		[System.NonSerialized]
		public static int rickBSpriteId;

		public virtual void Start ()
		{
				// Random.Range with int arguments excludes the upper bound, so both ids fall in 0
				// to 10.
				rickF.spriteId = Random.Range (0, 11);
				rickB.spriteId = Random.Range (0, 11);
				
				// These static copies are shared by every instance, so the last rickshaw to start
				// sets them.
				rickFSpriteId = rickF.spriteId;
				rickBSpriteId = rickB.spriteId;
				
				// One roll in 0 to 4 picks both the decoration and its sprite. For example, 3
				// shows rickBack with sprite 3, 2 shows rickbackborder with sprite 2, and 0 shows
				// rickStrips.
				spriteId = Random.Range (0, 5);
				if (spriteId == 3 || spriteId == 1) {
						rickBack.active = true;
						rickBack.spriteId = spriteId;
				} else if (spriteId == 4 || spriteId == 2) {
						rickbackborder.active = true;
						rickbackborder.spriteId = spriteId;
				} else if (spriteId == 5 || spriteId == 0) {
						rickStrips.active = true;
						rickStrips.spriteId = spriteId;
				}
				
				// spriteId is reused here for the motif, which is rolled in 0 to 5.
				spriteId = Random.Range (0, 6);
				rickMotif.active = true;
				rickMotif.spriteId = spriteId;
				
				
				smallRick.SendMessage ("StartRick");
		}
}
