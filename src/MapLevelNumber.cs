/*
 * Sets the sort layer and text of level-number meshes on the map, from either the parent's name or
 * the total level count.
 */
using System;
using UnityEngine;

public class MapLevelNumber : MonoBehaviour
{
	private void Start()
	{
		if (gameObject.name == "Number" || gameObject.name == "NumberShadow")
		{
			GetComponent<Renderer>().sortingLayerName = "New Layer 1";
			GetComponent<Renderer>().sortingOrder = 3;
			// For a parent named "Level12" this shows 12. A non-numeric remainder makes int.Parse
			// throw.
			int levelNumber = int.Parse(transform.parent.name.Replace("Level", ""));
			GetComponent<TextMesh>().text = levelNumber.ToString();
		}
		else
		{
			if (gameObject.name == "NumberCross" || gameObject.name == "NumberShadowCross")
			{
				GetComponent<Renderer>().sortingLayerName = "New Layer 1";
				GetComponent<Renderer>().sortingOrder = 3;
				int totalLevel = LevelUnlockManager.instance.GetTotalLevel();
				GetComponent<TextMesh>().text = totalLevel.ToString();
			}
		}
	}
}
