using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Sample script showing how you can equip a random item.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;

	void OnClick ()
	{
		if (equipment == null) return;

		// List the available item database
		List<InvBaseItem> items = InvDatabase.list[0].items;

		// We want at least one item in the database
		if (items.Count > 0)
		{
			int qualityCount = 12;

			// The integer Random.Range excludes its upper bound, so i is always a valid index.
			// That index in list 0 also serves as the item ID.
			int i = Random.Range(0, items.Count);
			InvBaseItem bi = items[i];
			InvGameItem item = new InvGameItem(i, bi);
			// Quality is one of the 12 values 0 to 11.
			item.quality = (InvGameItem.Quality)Random.Range(0, qualityCount);
			item.itemLevel = NGUITools.RandomRange(bi.minItemLevel, bi.maxItemLevel);
			equipment.Equip(item);
		}
	}
}
