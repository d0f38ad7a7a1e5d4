// Stand-in for the Firebase SDK for Unity (Firebase, Firebase.Analytics): the dependency check
// answers Available; Firebase Analytics keeps whether collection is on and logs the rest it is given.
using System;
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

		public static void SetAnalyticsCollectionEnabled(bool enabled) => CollectionEnabled = enabled;
		public static void SetUserProperty(string name, string property) => UnityEngine.Debug.Log("Firebase user property " + name + ": " + property);
		public static void SetMinimumSessionDuration(TimeSpan timeSpan) => UnityEngine.Debug.Log("Firebase minimum session: " + timeSpan);
		public static void SetSessionTimeoutDuration(TimeSpan timeSpan) => UnityEngine.Debug.Log("Firebase session timeout: " + timeSpan);

		/// <summary>Stand-in only: forgets what was set.</summary>
		public static void Reset() => CollectionEnabled = null;
	}
}
