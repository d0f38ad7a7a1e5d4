// Stand-in for the PlayFab client SDK (PlayFab, PlayFab.ClientModels): the game's server, kept in a
// local JSON file (PLAYFAB_DATA, else playfab-data.json in the working folder), one player per
// Facebook id. Login with a token the Facebook stand-in gave out makes or finds that player; user
// data is read and written there; the friends list is the Facebook friends. Every callback comes on
// a later frame, never inside the call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using PlayFab.ClientModels;
using UnityEngine;

namespace PlayFab
{
	public class PlayFabError
	{
		public string ErrorMessage;
		public override string ToString() => ErrorMessage;
	}

	public static class PlayFabClientAPI
	{
		sealed class Player { public string PlayFabId { get; set; } public Dictionary<string, string> Data { get; set; } = new Dictionary<string, string>(); }
		static string facebookId;

		/// <summary>The server's file: { "facebook id": { "PlayFabId": "...", "Data": { "key": "value" } } }.</summary>
		public static string DataPath => Environment.GetEnvironmentVariable("PLAYFAB_DATA") is string p && p != "" ? p : "playfab-data.json";
		/// <summary>Stand-in knob: this many next calls fail (each answers its error callback).</summary>
		public static int FailNextCalls;

		static Dictionary<string, Player> Load() =>
			File.Exists(DataPath) ? JsonSerializer.Deserialize<Dictionary<string, Player>>(File.ReadAllText(DataPath)) : new Dictionary<string, Player>();
		static void Save(Dictionary<string, Player> players)
		{
			var dir = Path.GetDirectoryName(Path.GetFullPath(DataPath));
			Directory.CreateDirectory(dir);
			File.WriteAllText(DataPath, JsonSerializer.Serialize(players, new JsonSerializerOptions { WriteIndented = true }));
		}

		/// <summary>Answers on a later frame: the result, or the error if the call fails.</summary>
		static void Call<T>(Func<T> work, Action<T> resultCallback, Action<PlayFabError> errorCallback)
		{
			bool fail = FailNextCalls > 0;
			if (fail) FailNextCalls--;
			Engine.Later(() =>
			{
				T result;
				try
				{
					if (fail) throw new InvalidOperationException("The service is unavailable (PlayFabClientAPI.FailNextCalls).");
					result = work();
				}
				catch (InvalidOperationException e) { errorCallback?.Invoke(new PlayFabError { ErrorMessage = e.Message }); return; }
				resultCallback?.Invoke(result);
			});
		}
		static Player Session(Dictionary<string, Player> players) =>
			facebookId != null && players.TryGetValue(facebookId, out var p) ? p : throw new InvalidOperationException("Must be logged in to call this method");

		public static void LoginWithFacebook(LoginWithFacebookRequest request, Action<LoginResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null, Dictionary<string, string> extraHeaders = null)
		{
			string token = request.AccessToken;
			bool create = request.CreateAccount == true;
			Call(() =>
			{
				string id = Facebook.Unity.FB.UserIdOfToken(token) ?? throw new InvalidOperationException("Invalid Facebook access token.");
				var players = Load();
				bool created = !players.ContainsKey(id);
				if (created && !create) throw new InvalidOperationException("User not found.");
				if (created)
				{
					players[id] = new Player { PlayFabId = Guid.NewGuid().ToString("N").Substring(0, 16).ToUpperInvariant() };
					Save(players);
				}
				facebookId = id;
				return new LoginResult { PlayFabId = players[id].PlayFabId, NewlyCreated = created };
			}, resultCallback, errorCallback);
		}

		public static void GetUserData(GetUserDataRequest request, Action<GetUserDataResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null, Dictionary<string, string> extraHeaders = null) =>
			Call(() => new GetUserDataResult { Data = Session(Load()).Data.ToDictionary(kv => kv.Key, kv => new UserDataRecord { Value = kv.Value }) },
				resultCallback, errorCallback);

		public static void UpdateUserData(UpdateUserDataRequest request, Action<UpdateUserDataResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null, Dictionary<string, string> extraHeaders = null)
		{
			var data = request.Data == null ? new Dictionary<string, string>() : new Dictionary<string, string>(request.Data);
			Call(() =>
			{
				var players = Load();
				var player = Session(players);
				foreach (var kv in data) player.Data[kv.Key] = kv.Value;
				Save(players);
				return new UpdateUserDataResult();
			}, resultCallback, errorCallback);
		}

		public static void GetFriendsList(GetFriendsListRequest request, Action<GetFriendsListResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null, Dictionary<string, string> extraHeaders = null) =>
			Call(() =>
			{
				Session(Load());
				return new GetFriendsListResult
				{
					Friends = Facebook.Unity.FB.Friends.Select(f => new FriendInfo { FacebookInfo = new UserFacebookInfo { FacebookId = f.id, FullName = f.name } }).ToList(),
				};
			}, resultCallback, errorCallback);

		/// <summary>Stand-in only: logs the client out and clears the knob (the file stays).</summary>
		public static void Reset() { facebookId = null; FailNextCalls = 0; }
	}
}

namespace PlayFab.ClientModels
{
	public class LoginWithFacebookRequest { public string AccessToken; public bool? CreateAccount; }
	public class LoginResult { public string PlayFabId; public bool NewlyCreated; }
	public class GetUserDataRequest { }
	public class UserDataRecord { public string Value; }
	public class GetUserDataResult { public Dictionary<string, UserDataRecord> Data; }
	public class UpdateUserDataRequest { public Dictionary<string, string> Data; }
	public class UpdateUserDataResult { }
	public class GetFriendsListRequest { }
	[Serializable] public class UserFacebookInfo { public string FacebookId; public string FullName; }
	public class FriendInfo { public UserFacebookInfo FacebookInfo; }
	public class GetFriendsListResult { public List<FriendInfo> Friends; }
}
