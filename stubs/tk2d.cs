// Stand-in for the 2D Toolkit (tk2d) plug-in: a sprite with colour, sorting order and a sprite
// from its collection, and a button that sends its message on a press and release while enabled.
using System.Collections.Generic;
using UnityEngine;

public class tk2dSpriteCollectionData
{
	public List<string> spriteNames = new List<string>();

	public int GetSpriteIdByName(string name) { return spriteNames.IndexOf(name); }
}

public class tk2dSprite : MonoBehaviour
{
	public Color color = new Color(1, 1, 1, 1);
	public int SortingOrder;
	public tk2dSpriteCollectionData Collection;
	public int spriteId { get; private set; }

	public void SetSprite(int id) { spriteId = id; }
}

[RequireComponent(typeof(BoxCollider))]
public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName;
	bool down;

	void OnMouseDown() { down = enabled; }

	void OnMouseUp()
	{
		if (down && enabled) targetObject.SendMessage(messageName);
		down = false;
	}
}
