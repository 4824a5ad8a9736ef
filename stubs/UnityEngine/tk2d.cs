// Stand-in for the 2D Toolkit plug-in (tk2d): sprites, animated sprites, text meshes and buttons as
// plain data. Nothing is drawn; the host lists sprite ids, colours and committed texts.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public int spriteId;
	public Color color = Color.white;
	public Vector3 scale = Vector3.one;
}

public class tk2dAnimatedSprite : tk2dSprite { }

public class tk2dTextMesh : MonoBehaviour
{
	public string text = "";
	public Color color = Color.white;
	/// <summary>The text as last committed: what the mesh shows.</summary>
	public string shown = "";
	public void Commit() { shown = text; }
}

/// <summary>A button that sends its message to a target when tapped; the host does the tapping.</summary>
public class tk2dButton : MonoBehaviour
{
	public string buttonUpSprite, buttonDownSprite, buttonPressedSprite;
	/// <summary>With no sprite collection here, the sprite names are all there is to update.</summary>
	public void UpdateSpriteIds() { }
}
