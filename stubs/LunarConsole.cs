// Stand-in for Lunar Mobile Console (LunarConsolePlugin): the console's object, made inactive when
// first asked for if no scene holds one; the QA panel shows it by activating that object.
using UnityEngine;

namespace LunarConsolePlugin
{
	public class LunarConsole : MonoBehaviour
	{
		static LunarConsole current;
		public static LunarConsole instance
		{
			get
			{
				if (current == null)
				{
					var go = new GameObject("LunarConsole");
					go.SetActive(false);
					DontDestroyOnLoad(go);
					current = go.AddComponent<LunarConsole>();
				}
				return current;
			}
		}
		void Awake() => current = this;
	}
}
