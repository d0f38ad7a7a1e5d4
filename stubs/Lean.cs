// Stand-in for Lean Localization (namespace Lean): phrase lookup for the current language (kept in
// PlayerPrefs across starts, as Lean saves it), from the phrases that ship with the game
// (Resources/LeanPhrases.json: by language, then by phrase name). A phrase missing in the current
// language falls back to its English text, else null.
using System.Collections.Generic;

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

		/// <summary>Phrases by language, then by phrase name, as the game's phrase file holds them.</summary>
		static readonly Dictionary<string, Dictionary<string, string>> Phrases =
			System.Text.Json.JsonSerializer.Deserialize<Dictionary<string, Dictionary<string, string>>>(UnityEngine.Resources.Load<UnityEngine.TextAsset>("LeanPhrases").text);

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
