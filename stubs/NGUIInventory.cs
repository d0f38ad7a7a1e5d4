// Stand-in for the NGUI inventory example types (global InvBaseItem, InvGameItem, InvDatabase,
// InvEquipment, NGUITools.RandomRange): item databases are a plain static registry the host or a
// test fills; equipment really equips each item into its slot and keeps it.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class InvBaseItem
{
	public enum Slot { None, Weapon, Shield }
	public int id;
	public string name;
	public Slot slot = Slot.None;
	public int minItemLevel = 1, maxItemLevel = 50;
}

public class InvGameItem
{
	public enum Quality { }
	public int id { get; }
	public InvBaseItem baseItem { get; }
	public Quality quality;
	public int itemLevel = 1;
	public InvGameItem(int id, InvBaseItem baseItem) { this.id = id; this.baseItem = baseItem; }
}

/// <summary>An item database; the scene's databases are the ones in list (the host or a test adds them).</summary>
public class InvDatabase
{
	public static readonly List<InvDatabase> list = new List<InvDatabase>();
	public List<InvBaseItem> items = new List<InvBaseItem>();
	/// <summary>The first item with that id in any database, or null.</summary>
	public static InvBaseItem FindByID(int id) => list.SelectMany(db => db.items).FirstOrDefault(i => i != null && i.id == id);
}

public class InvEquipment : MonoBehaviour
{
	readonly Dictionary<InvBaseItem.Slot, InvGameItem> slots = new Dictionary<InvBaseItem.Slot, InvGameItem>();

	/// <summary>Puts the item in its slot; returns the item it replaced (an item with no slot is returned as is).</summary>
	public InvGameItem Equip(InvGameItem item)
	{
		if (item?.baseItem == null || item.baseItem.slot == InvBaseItem.Slot.None) return item;
		slots.TryGetValue(item.baseItem.slot, out var previous);
		slots[item.baseItem.slot] = item;
		return previous;
	}
	public InvGameItem GetItem(InvBaseItem.Slot slot) => slots.TryGetValue(slot, out var item) ? item : null;
}

public static class NGUITools
{
	/// <summary>A random int from min to max, both included.</summary>
	public static int RandomRange(int min, int max) => min >= max ? min : Random.Range(min, max + 1);
}
