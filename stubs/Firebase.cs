// Stand-in for the Firebase SDK for Unity (Firebase, Firebase.Analytics): the dependency check
// answers Available; what the game sets on Firebase Analytics is kept for tests to read.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Firebase
{
	public enum DependencyStatus { Available, UnavailableOther }

	public sealed class FirebaseApp
	{
		static readonly FirebaseApp defaultInstance = new FirebaseApp();
		public static FirebaseApp DefaultInstance => defaultInstance;
		public static Task<DependencyStatus> CheckAndFixDependenciesAsync() => Task.FromResult(DependencyStatus.Available);
	}
}

namespace Firebase.Analytics
{
	/// <summary>The game's calls come from a worker thread (after the dependency check), as in the real SDK.</summary>
	public static class FirebaseAnalytics
	{
		public const string UserPropertySignUpMethod = "sign_up_method";

		/// <summary>The last value given to SetAnalyticsCollectionEnabled (null: never called).</summary>
		public static bool? CollectionEnabled { get; private set; }
		/// <summary>User properties set, by name.</summary>
		public static readonly Dictionary<string, string> UserProperties = new Dictionary<string, string>();
		public static TimeSpan? MinimumSessionDuration { get; private set; }
		public static TimeSpan? SessionTimeoutDuration { get; private set; }

		public static void SetAnalyticsCollectionEnabled(bool enabled) => CollectionEnabled = enabled;
		public static void SetUserProperty(string name, string property) { lock (UserProperties) UserProperties[name] = property; }
		public static void SetMinimumSessionDuration(TimeSpan timeSpan) => MinimumSessionDuration = timeSpan;
		public static void SetSessionTimeoutDuration(TimeSpan timeSpan) => SessionTimeoutDuration = timeSpan;

		/// <summary>Stand-in only: forgets what was set.</summary>
		public static void Reset()
		{
			CollectionEnabled = null;
			lock (UserProperties) UserProperties.Clear();
			MinimumSessionDuration = SessionTimeoutDuration = null;
		}
	}
}
