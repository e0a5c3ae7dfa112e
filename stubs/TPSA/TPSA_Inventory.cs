// Replacement for the shooter kit's inventory: the items the player carries, such as bullet boxes.
using System.Collections.Generic;

public class TPSA_Object
{
	public enum Type
	{
		BulletBox
	}
}

[System.Serializable]
public class TPSA_InventoryItem
{
	public string Name;
	public int Id;
	public int Qtd;
	public TPSA_Object.Type Type;
}

[System.Serializable]
public class TPSA_Inventory
{
	public List<TPSA_InventoryItem> Items = new List<TPSA_InventoryItem> ();

	/// <summary>
	/// The item of that type for that weapon id, or null.
	/// </summary>
	public TPSA_InventoryItem GetIInventoryItemByType (TPSA_Object.Type type, int id)
	{
		return Items.Find (item => item.Type == type && item.Id == id);
	}

	/// <summary>
	/// Adds qtd to the item's quantity (-1 uses one), never below 0.
	/// </summary>
	public void UseItem (string name, int id, TPSA_Object.Type type, int qtd)
	{
		TPSA_InventoryItem item = Items.Find (i => i.Name == name && i.Id == id && i.Type == type);
		if (item != null) {
			item.Qtd = System.Math.Max (0, item.Qtd + qtd);
		}
	}
}
