// Stand-in for Lean Localization (namespace Lean): phrase lookup for the current language (kept in
// PlayerPrefs across starts, as Lean saves it), from a phrase table built in (English: the phrases
// the game asks for; a test may add languages). A phrase missing in the current language falls
// back to its English text, else null.
using System.Collections.Generic;
using System.Linq;

namespace Lean
{
	public class LeanLocalization
	{
		static LeanLocalization instance;
		/// <summary>There is no scene object to hold it here: the one instance is made when first asked for.</summary>
		public static LeanLocalization Instance => instance ?? (instance = new LeanLocalization());

		/// <summary>Saved when changed and read back on the next start, as Lean's own save (PlayerPrefs "LeanLocalization.CurrentLanguage").</summary>
		public string CurrentLanguage
		{
			get => UnityEngine.PlayerPrefs.GetString("LeanLocalization.CurrentLanguage", "English");
			set => UnityEngine.PlayerPrefs.SetString("LeanLocalization.CurrentLanguage", value);
		}

		/// <summary>Phrases by language, then by phrase name. English: each phrase the game asks for, worded as its name.</summary>
		public static readonly Dictionary<string, Dictionary<string, string>> Phrases = new Dictionary<string, Dictionary<string, string>>
		{
			["English"] = new[]
			{
				"1 hrs", "2 hrs", "3 hrs", "4 hrs", "6 hrs", "8 hrs", "10 hrs", "12 hrs", "24 hrs", "+5 Balls", "ColorBall", "FireBall",
				"SHARP AIM LINE", "TRIPPLE SWAP", "Swap three bubbles!", "Use it to reach more distant point!",
			}.ToDictionary(p => p),
		};

		public static string GetTranslationText(string phraseName)
		{
			if (phraseName == null) return null;
			if (Phrases.TryGetValue(Instance.CurrentLanguage ?? "", out var language) && language.TryGetValue(phraseName, out var text)) return text;
			return Phrases.TryGetValue("English", out var english) && english.TryGetValue(phraseName, out text) ? text : null;
		}

		/// <summary>Would refresh the localized components of the scene; the game has none, it asks GetTranslationText.</summary>
		public static void UpdateTranslations() { }
	}
}
