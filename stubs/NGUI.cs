// Stand-in for the NGUI-style UI toolkit members the game calls: UILabel, UISprite, UICamera's
// current camera and touch, NGUITools.RandomRange, and the small item system behind the inventory
// example (InvBaseItem, InvGameItem, InvDatabase, InvEquipment, UIItemSlot). Written from the
// game's callers; not the toolkit's code.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text = "";
    public Color color = Color.white;
}

public class UISprite : MonoBehaviour
{
    public string spriteName = "";
    public Color color = Color.white;
}

/// <summary>Marks the camera that draws the UI; the engine sets the current camera and touch before each UI event.</summary>
public class UICamera : MonoBehaviour
{
    public class MouseOrTouch { public Vector2 pos; }
    public static Camera currentCamera;
    public static MouseOrTouch currentTouch = new MouseOrTouch();

    internal static Camera Find()
    {
        return Engine.Alive().Where(g => g.activeInHierarchy && g.GetComponent<UICamera>() != null)
            .Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);
    }
}

public static class NGUITools
{
    /// <summary>Both ends included.</summary>
    public static int RandomRange(int min, int max) { return min >= max ? min : Random.Range(min, max + 1); }
}

public class InvBaseItem
{
    public enum Slot { None, Weapon, Shield, Body }
    public int id;
    public string name;
    public Slot slot;
    public int minItemLevel = 1;
    public int maxItemLevel;
}

public class InvGameItem
{
    public enum Quality { Poor, Worn, Plain, Common, Sound, Good, Fine, Superior, Rare, Epic, Heroic, Mythic }
    public Quality quality = Quality.Common;
    public int itemLevel = 1;
    public readonly InvBaseItem baseItem;
    public InvGameItem(int id, InvBaseItem bi) { baseItem = bi; }
    public string name { get { return baseItem == null ? null : quality + " " + baseItem.name + " (level " + itemLevel + ")"; } }
}

/// <summary>A list of base items; every enabled database is in InvDatabase.list.</summary>
public class InvDatabase : MonoBehaviour
{
    static readonly List<InvDatabase> all = new List<InvDatabase>();
    public List<InvBaseItem> items = new List<InvBaseItem>();

    public static List<InvDatabase> list { get { all.RemoveAll(d => d == null); return all; } }
    void OnEnable() { if (!all.Contains(this)) all.Add(this); }

    public static InvBaseItem FindByID(int id)
    {
        return list.SelectMany(d => d.items).FirstOrDefault(i => i.id == id);
    }
}

/// <summary>What a character wears: one item per slot.</summary>
public class InvEquipment : MonoBehaviour
{
    readonly Dictionary<InvBaseItem.Slot, InvGameItem> items = new Dictionary<InvBaseItem.Slot, InvGameItem>();

    /// <summary>Puts the item into its slot and returns what was there.</summary>
    public InvGameItem Equip(InvGameItem item) { return Replace(item.baseItem.slot, item); }

    /// <summary>Swaps the slot's item for this one (null empties it) and returns the old one; an item
    /// made for another slot is refused and handed back.</summary>
    public InvGameItem Replace(InvBaseItem.Slot slot, InvGameItem item)
    {
        if (item != null && item.baseItem.slot != slot) return item;
        items.TryGetValue(slot, out var previous);
        items[slot] = item;
        return previous;
    }
    public InvGameItem GetItem(InvBaseItem.Slot slot) { items.TryGetValue(slot, out var item); return item; }
    public InvGameItem[] equippedItems { get { return items.Values.Where(i => i != null).ToArray(); } }
}

/// <summary>A UI slot that shows its observed item and, on click, swaps it with the held item.</summary>
public abstract class UIItemSlot : MonoBehaviour
{
    public UILabel label;
    static InvGameItem held;
    public static InvGameItem heldItem { get { return held; } set { held = value; } }

    protected abstract InvGameItem observedItem { get; }
    protected abstract InvGameItem Replace(InvGameItem item);

    void OnClick() { held = Replace(held); }
    void Update()
    {
        var item = observedItem;
        if (label != null) label.text = item != null ? item.name : "";
    }
}
