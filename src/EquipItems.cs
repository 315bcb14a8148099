/*
 * Once, at Start, builds an item for each preset ID found in InvDatabase, gives it a random
 * quality and level, and equips it on this object's InvEquipment, adding that component if it is
 * absent.
 */
using UnityEngine;

/// <summary>
/// Simple example script showing how to equip a number of preset items.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	public int[] itemIDs;

	void Start ()
	{
		if (itemIDs != null && itemIDs.Length > 0)
		{
			// Make sure it has an InvEquipment component
			InvEquipment eq = GetComponent<InvEquipment>();
			if (eq == null) eq = gameObject.AddComponent<InvEquipment>();

			// With int arguments Random.Range excludes the upper bound, so quality is cast from a
			// value between 0 and 11.
			int startingItemLevel = 12;

			for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
			{
				int id = itemIDs[i];
				InvBaseItem baseItem = InvDatabase.FindByID(id);

				if (baseItem != null)
				{
					InvGameItem item = new InvGameItem(id, baseItem);

					// Random quality -- try not making it too good since the stat system isn't very elaborate
					item.quality = (InvGameItem.Quality)Random.Range(0, startingItemLevel);

					// Random level
					item.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);

					eq.Equip(item);
				}
				else Debug.LogWarning("Can't resolve the item ID of " + id);
			}
		}

		// Removes only this script, whether or not anything was equipped, so the equipping never
		// repeats.
		Destroy(this);
	}
}
