// Stand-in for Unity Analytics (UnityEngine.Analytics, .Experimental): every event is recorded, in
// order, for tests to read; each answers Ok.
using System.Collections.Generic;

namespace UnityEngine.Analytics
{
	public enum AnalyticsResult { Ok }

	public static class Analytics
	{
		/// <summary>Every event sent (custom events and the standard events of AnalyticsEvent), oldest first.</summary>
		public static readonly List<(string name, IDictionary<string, object> data)> Events = new List<(string, IDictionary<string, object>)>();
		public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
		{
			Events.Add((customEventName, eventData));
			return AnalyticsResult.Ok;
		}
	}
}

namespace UnityEngine.Analytics.Experimental
{
	public static class AnalyticsEvent
	{
		/// <summary>Recorded in Analytics.Events as "level_quit" with level_index and level_name added to the data.</summary>
		public static AnalyticsResult LevelQuit(int levelIndex, string levelName, IDictionary<string, object> eventData = null)
		{
			var data = eventData == null ? new Dictionary<string, object>() : new Dictionary<string, object>(eventData);
			data["level_index"] = levelIndex;
			data["level_name"] = levelName;
			Analytics.Events.Add(("level_quit", data));
			return AnalyticsResult.Ok;
		}
	}
}
