using System;
using UnityEngine;

public class MapLevelNumber : MonoBehaviour
{
	private void Start()
	{
		bool flag = base.gameObject.name == "Number" || base.gameObject.name == "NumberShadow";
		if (flag)
		{
			base.GetComponent<Renderer>().sortingLayerName = "New Layer 1";
			base.GetComponent<Renderer>().sortingOrder = 3;
			// The parent must be named "Level" plus digits, so "Level12" gives 12. Any other name
			// makes int.Parse throw.
			int num = int.Parse(base.transform.parent.name.Replace("Level", ""));
			base.GetComponent<TextMesh>().text = string.Concat(num);
		}
		else
		{
			bool flag2 = base.gameObject.name == "NumberCross" || base.gameObject.name == "NumberShadowCross";
			if (flag2)
			{
				base.GetComponent<Renderer>().sortingLayerName = "New Layer 1";
				base.GetComponent<Renderer>().sortingOrder = 3;
				// Cross variants show the total level count instead of their own number.
				int totalLevel = LevelUnlockManager.instance.GetTotalLevel();
				base.GetComponent<TextMesh>().text = string.Concat(totalLevel);
			}
		}
	}
}
