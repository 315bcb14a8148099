/*
 * A UIItemSlot bound to one slot of an InvEquipment. It reads that slot's current item from the
 * equipment and passes replacements on to it; with no equipment assigned, it reports an empty slot
 * and returns the offered item unchanged.
 */
using UnityEngine;

/// <summary>
/// Item slot capable of wearing equipment.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Equipment Slot")]
public class UIEquipmentSlot : UIItemSlot
{
	/// <summary>
	/// Item slot that will be observed.
	/// </summary>

	public InvEquipment equipment;
	/// <summary>
	/// The slot this UI element shows and replaces; both overrides pass it to equipment.
	/// </summary>
	public InvBaseItem.Slot slot;

	/// <summary>
	/// Ask the equipment as to what's in the observed slot.
	/// </summary>

	override protected InvGameItem observedItem { get { return equipment != null ? equipment.GetItem(slot) : null; } }

	/// <summary>
	/// Try to replace the equipment's data with the specified item.
	/// </summary>

	override protected InvGameItem Replace (InvGameItem item) { return equipment != null ? equipment.Replace(slot, item) : item; }
}
