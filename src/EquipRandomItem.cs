/*
 * Each click equips one random item from the first InvDatabase onto the assigned equipment, with a
 * random quality and level.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Example script showing how to equip random items.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;

	void OnClick ()
	{
		if (equipment == null) return;

		// Available database items
		List<InvBaseItem> db = InvDatabase.list[0].items;
		// When the first database is empty there is nothing to pick, so the click does nothing.
		if (db.Count == 0) return;

		// Caps quality: the int Random.Range call below yields a value from 0 to 11.
		int startingItemLevel = 12;

		// Random item
		int index = Random.Range(0, db.Count);
		// The item's position in list[0].items, from 0 to Count-1, becomes the first argument of
		// the InvGameItem constructor.
		InvBaseItem baseItem = db[index];

		// Create the inventory item
		InvGameItem item = new InvGameItem(index, baseItem);

		// Random quality -- try not making it too good since the stat system isn't very elaborate
		item.quality = (InvGameItem.Quality)Random.Range(0, startingItemLevel);

		// Random level
		item.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);

		// Equip the item
		equipment.Equip(item);
	}
}
