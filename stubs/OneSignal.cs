// Stand-in for the OneSignal push SDK for Unity (global class OneSignal): the init chain keeps the
// app id; tags sent are kept for tests. No push arrives here, so no notification is ever opened.
// The game defines the OS* data classes itself.
using System;
using System.Collections.Generic;
using UnityEngine;

public class OneSignal
{
	public class UnityBuilder
	{
		internal string appId;
		/// <summary>The handler takes the game's own OSNotificationOpenedResult, a type this assembly can't name.</summary>
		public UnityBuilder HandleNotificationOpened(Delegate inNotificationOpenedDelegate) => this;
		public void EndInit()
		{
			AppId = appId;
			Debug.Log("OneSignal initialised: " + appId);
		}
	}

	/// <summary>The app id of the last EndInit (null: not initialised).</summary>
	public static string AppId { get; private set; }
	/// <summary>Tags sent, by key (the last value wins).</summary>
	public static readonly Dictionary<string, string> Tags = new Dictionary<string, string>();

	public static UnityBuilder StartInit(string appID, string googleProjectNumber = null) =>
		new UnityBuilder { appId = appID };
	public static void SendTag(string tagName, string tagValue) => Tags[tagName] = tagValue;

	/// <summary>Stand-in only: not initialised, no tags.</summary>
	public static void Reset() { AppId = null; Tags.Clear(); }
}
