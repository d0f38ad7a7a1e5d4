// Stand-in for the Facebook SDK for Unity (Facebook.Unity): one local player whose id, name,
// friends and the requests friends sent it come from a settings file (FB_SETTINGS, else
// facebook-settings.json in the working folder; no file: id "10000", name "Player", no friends).
// Init, login, Graph calls for the paths the game uses (/me, pictures, /me/friends,
// /me/apprequests, deleting a request), app requests between the player and its friends (kept in
// memory), app events (recorded). Every callback comes on a later frame. The login's token is kept
// next to the saved data (PlayerPrefs) until logout, and Init restores it, as the SDK keeps it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Encodings.Web;
using System.Text.Json;
using UnityEngine;

namespace Facebook.Unity
{
	public delegate void InitDelegate();
	public delegate void HideUnityDelegate(bool isUnityShown);
	public delegate void FacebookDelegate<T>(T result) where T : IResult;
	public enum HttpMethod { GET, DELETE }
	public enum OGActionType { SEND, ASKFOR }

	public interface IResult
	{
		string Error { get; }
		bool Cancelled { get; }
		string RawResult { get; }
	}
	public interface ILoginResult : IResult { }
	public interface IShareResult : IResult { }
	public interface IAppInviteResult : IResult { }
	public interface IGraphResult : IResult
	{
		IDictionary<string, object> ResultDictionary { get; }
		Texture2D Texture { get; }
	}
	public interface IAppRequestResult : IResult
	{
		string RequestID { get; }
		IEnumerable<string> To { get; }
	}

	/// <summary>Every answer is one of these (not public: PlayFab's LoginResult is the public one).</summary>
	sealed class Result : ILoginResult, IShareResult, IAppInviteResult, IGraphResult, IAppRequestResult
	{
		public string Error { get; set; }
		public bool Cancelled { get; set; }
		public string RawResult { get; set; }
		public IDictionary<string, object> ResultDictionary { get; set; }
		public Texture2D Texture { get; set; }
		public string RequestID { get; set; }
		public IEnumerable<string> To { get; set; }
		static readonly JsonSerializerOptions json = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
		public static Result Of(Dictionary<string, object> d) => new Result { ResultDictionary = d, RawResult = JsonSerializer.Serialize(d, json) };
		public static Result Failed(string error) => new Result { Error = error, RawResult = JsonSerializer.Serialize(new { error = new { message = error } }, json) };
	}

	public class AccessToken
	{
		public static AccessToken CurrentAccessToken { get; internal set; }
		public string UserId { get; }
		public string TokenString { get; }
		internal AccessToken(string userId, string tokenString) { UserId = userId; TokenString = tokenString; }
	}

	public static class FB
	{
		/// <summary>An app request as the Graph API keeps it; Id is "{RequestID}_{recipient id}".</summary>
		public class AppRequestRecord
		{
			public string Id, RequestId, FromId, FromName, ToId, ToName, Message, Data;
			public DateTime Created;
		}

		static readonly List<AppRequestRecord> requests = new List<AppRequestRecord>();
		static readonly Dictionary<string, string> tokens = new Dictionary<string, string>();
		static long nextRequestId = 1000000000;
		static bool delivered;

		public static bool IsInitialized { get; private set; }
		public static bool IsLoggedIn => AccessToken.CurrentAccessToken != null;
		/// <summary>Every app request stored, between the local player and its friends, oldest first.</summary>
		public static IReadOnlyList<AppRequestRecord> Requests => requests;
		/// <summary>Every LogAppEvent call.</summary>
		public static readonly List<(string name, float? valueToSum, Dictionary<string, object> parameters)> AppEvents = new List<(string, float?, Dictionary<string, object>)>();
		/// <summary>Stand-in knob: the next login is cancelled by the player.</summary>
		public static bool CancelNextLogin;
		/// <summary>The settings file: { "id": "10000", "name": "Player", "first_name": "Player", "friends": [ { "id": "10001", "name": "Ann" } ],
		/// "requests": [ { "from": "10001", "message": "Have this free life!" } ] }.</summary>
		public static string SettingsPath => Environment.GetEnvironmentVariable("FB_SETTINGS") is string p && p != "" ? p : "facebook-settings.json";

		// ---- the local player and its friends, from the settings file ----
		internal sealed class Person { public string id, name, first_name; }
		internal static Person Me => Settings().me;
		internal static List<Person> Friends => Settings().friends;
		static (Person me, List<Person> friends) Settings()
		{
			var me = new Person { id = "10000", name = "Player" };
			var friends = new List<Person>();
			if (File.Exists(SettingsPath))
			{
				var root = JsonDocument.Parse(File.ReadAllText(SettingsPath)).RootElement;
				me = Read(root, me);
				if (root.TryGetProperty("friends", out var list))
					foreach (var f in list.EnumerateArray()) friends.Add(Read(f, new Person()));
				// The requests friends have sent the player, delivered once per start (a deleted one stays deleted).
				if (!delivered && root.TryGetProperty("requests", out var sent))
				{
					delivered = true;
					foreach (var r in sent.EnumerateArray())
					{
						string from = r.GetProperty("from").GetString();
						ReceiveRequest(from, friends.FirstOrDefault(f => f.id == from)?.name, r.GetProperty("message").GetString());
					}
				}
			}
			return (me, friends);
		}
		static Person Read(JsonElement e, Person p)
		{
			string S(string key, string fallback) => e.TryGetProperty(key, out var v) ? (v.ValueKind == JsonValueKind.String ? v.GetString() : v.GetRawText()) : fallback;
			p.id = S("id", p.id);
			p.name = S("name", p.name);
			p.first_name = S("first_name", p.name?.Split(' ')[0]);
			return p;
		}
		static Person Find(string id)
		{
			var (me, friends) = Settings();
			return id == me.id ? me : friends.FirstOrDefault(f => f.id == id);
		}
		/// <summary>The Facebook id a token was given to (for the PlayFab stand-in), or null.</summary>
		internal static string UserIdOfToken(string token) => token != null && tokens.TryGetValue(token, out var id) ? id : null;

		/// <summary>On a later frame: works the answer out (even with no callback to take it), then calls back.</summary>
		static void Answer<T>(FacebookDelegate<T> callback, Func<T> result) where T : IResult => Engine.Later(() =>
		{
			var r = result();
			callback?.Invoke(r);
		});

		// ---- init and login ----
		public static void Init(InitDelegate onInitComplete = null, HideUnityDelegate onHideUnity = null, string authResponse = null) => Engine.Later(() =>
		{
			IsInitialized = true;
			if (File.Exists(TokenPath) && File.ReadAllText(TokenPath).Split(' ') is var kept) Keep(new AccessToken(kept[0], kept[1]));
			onInitComplete?.Invoke();
		});
		static string TokenPath => PlayerPrefs.Path + ".facebook-token";
		static void Keep(AccessToken token)
		{
			tokens[token.TokenString] = token.UserId;
			AccessToken.CurrentAccessToken = token;
			File.WriteAllText(TokenPath, token.UserId + " " + token.TokenString);
		}
		public static void ActivateApp() => LogAppEvent("fb_mobile_activate_app");

		public static void LogInWithReadPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null) => LogIn(permissions, callback);
		public static void LogInWithPublishPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null) => LogIn(permissions, callback);
		static void LogIn(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
		{
			bool cancel = CancelNextLogin;
			CancelNextLogin = false;
			var granted = permissions?.ToList() ?? new List<string>();
			Answer<ILoginResult>(callback, () =>
			{
				if (!IsInitialized) return Result.Failed("FB.Init() has not been called");
				if (cancel) return new Result { Cancelled = true, RawResult = "{\"cancelled\":true}" };
				var me = Me;
				var token = new AccessToken(me.id, "EAA" + Guid.NewGuid().ToString("N"));
				Keep(token);
				return Result.Of(new Dictionary<string, object> { ["user_id"] = me.id, ["access_token"] = token.TokenString, ["granted_permissions"] = granted });
			});
		}
		public static void LogOut() { AccessToken.CurrentAccessToken = null; File.Delete(TokenPath); }

		// ---- Graph API ----
		public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback = null, IDictionary<string, string> formData = null) =>
			Answer<IGraphResult>(callback, () => Graph(query, method));

		static Result Graph(string query, HttpMethod method)
		{
			if (!IsLoggedIn) return Result.Failed("An active access token must be used to query information about the current user.");
			var me = Me;
			var path = query.Split('?')[0].Trim('/').Split('/');
			if (path[0] == "me") path[0] = me.id;
			var who = Find(path[0]);
			bool self = who?.id == me.id;
			if (method == HttpMethod.DELETE && path.Length == 1)
			{
				int n = requests.RemoveAll(r => r.Id == path[0] || r.RequestId == path[0]);
				return n > 0 ? Result.Of(new Dictionary<string, object> { ["success"] = true }) : Result.Failed("(#100) The request " + path[0] + " does not exist.");
			}
			if (method == HttpMethod.GET && who != null)
			{
				if (path.Length == 1)
					return Result.Of(new Dictionary<string, object> { ["id"] = who.id, ["name"] = who.name, ["first_name"] = who.first_name });
				if (path.Length == 2 && path[1] == "picture")
					return new Result { ResultDictionary = new Dictionary<string, object>(), RawResult = "", Texture = new Texture2D(100, 100) { name = who.id } };
				if (path.Length == 2 && path[1] == "friends" && self)
					return Result.Of(new Dictionary<string, object> { ["data"] = Friends.Select(f => (object)new Dictionary<string, object>
					{
						["id"] = f.id, ["name"] = f.name,
						["picture"] = new Dictionary<string, object> { ["data"] = new Dictionary<string, object> { ["url"] = "https://graph.facebook.com/" + f.id + "/picture?width=100&height=100" } },
					}).ToList() });
				if (path.Length == 2 && path[1] == "apprequests" && self)
					return Result.Of(new Dictionary<string, object> { ["data"] = requests.Where(r => r.ToId == me.id).Select(r => (object)Graph(r)).ToList() });
			}
			return Result.Failed("Unsupported " + method.ToString().ToLowerInvariant() + " request: " + query);
		}
		static Dictionary<string, object> Graph(AppRequestRecord r) => new Dictionary<string, object>
		{
			["id"] = r.Id, ["message"] = r.Message, ["data"] = r.Data, ["created_time"] = r.Created.ToString("yyyy-MM-ddTHH:mm:ss+0000"),
			["from"] = new Dictionary<string, object> { ["id"] = r.FromId, ["name"] = r.FromName },
			["to"] = new Dictionary<string, object> { ["id"] = r.ToId, ["name"] = r.ToName },
		};

		// ---- app requests ----
		public static void AppRequest(string message, OGActionType actionType, string objectId, IEnumerable<string> to, string data = "", string title = "", FacebookDelegate<IAppRequestResult> callback = null) =>
			SendRequest(message, to, data, callback);
		public static void AppRequest(string message, IEnumerable<string> to = null, IEnumerable<object> filters = null, IEnumerable<string> excludeIds = null, int? maxRecipients = null, string data = "", string title = "", FacebookDelegate<IAppRequestResult> callback = null) =>
			SendRequest(message, to, data, callback);
		static void SendRequest(string message, IEnumerable<string> to, string data, FacebookDelegate<IAppRequestResult> callback)
		{
			var ids = to?.ToList() ?? new List<string>();
			Answer<IAppRequestResult>(callback, () =>
			{
				if (!IsLoggedIn) return Result.Failed("The player is not logged in.");
				// No recipients given: the friend picker would open; nobody picks here, so it is closed.
				if (ids.Count == 0) return new Result { Cancelled = true, RawResult = "{\"cancelled\":true}", To = ids };
				var friends = Friends;
				var stranger = ids.FirstOrDefault(id => friends.All(f => f.id != id));
				if (stranger != null) return Result.Failed("(#100) " + stranger + " is not a friend of the player.");
				var me = Me;
				string requestId = (nextRequestId++).ToString();
				foreach (var id in ids)
					requests.Add(new AppRequestRecord
					{
						Id = requestId + "_" + id, RequestId = requestId, FromId = me.id, FromName = me.name, ToId = id, ToName = friends.First(f => f.id == id).name,
						Message = message, Data = data, Created = DateTime.UtcNow,
					});
				var r = Result.Of(new Dictionary<string, object> { ["request"] = requestId, ["to"] = string.Join(",", ids) });
				r.RequestID = requestId;
				r.To = ids;
				return r;
			});
		}
		/// <summary>Stand-in only: a friend sends the local player a request (as the friend's own game would); returns its id.</summary>
		public static string ReceiveRequest(string fromId, string fromName, string message, string data = "")
		{
			var me = Me;
			string requestId = (nextRequestId++).ToString();
			requests.Add(new AppRequestRecord
			{
				Id = requestId + "_" + me.id, RequestId = requestId, FromId = fromId, FromName = fromName, ToId = me.id, ToName = me.name,
				Message = message, Data = data, Created = DateTime.UtcNow,
			});
			return requestId + "_" + me.id;
		}

		// ---- app events and sharing ----
		public static void LogAppEvent(string logEvent, float? valueToSum = null, Dictionary<string, object> parameters = null)
		{
			AppEvents.Add((logEvent, valueToSum, parameters));
			Debug.Log("FB app event: " + logEvent + (valueToSum.HasValue ? " " + valueToSum.Value : ""));
		}
		public static void ShareLink(Uri contentURL = null, string contentTitle = "", string contentDescription = "", Uri photoURL = null, FacebookDelegate<IShareResult> callback = null) =>
			Answer<IShareResult>(callback, () => Result.Of(new Dictionary<string, object> { ["postId"] = Me.id + "_" + nextRequestId++ }));

		/// <summary>Stand-in only: not initialized, logged out, no requests or records (tests start from nothing).</summary>
		public static void Reset()
		{
			IsInitialized = false;
			AccessToken.CurrentAccessToken = null;
			requests.Clear(); tokens.Clear(); AppEvents.Clear();
			delivered = false;
			CancelNextLogin = false;
		}
	}
}
