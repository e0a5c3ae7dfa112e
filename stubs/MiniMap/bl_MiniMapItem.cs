// Replacement for the minimap plug-in's marker: an object's icon on the map until HideItem takes
// it off.
using UnityEngine;

public class bl_MiniMapItem : MonoBehaviour
{
	public bool OnMap = true;

	public void HideItem ()
	{
		OnMap = false;
	}
}
