// Stand-in for the engine's runtime services: virtual Time, Debug to the console, PlayerPrefs in a
// file (path from the PLAYERPREFS_PATH setting), Application (Android), Screen, Input (state the
// host sets), Resources from the game's Resources folder (missing art: blank placeholders), assets
// and the inspector attributes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float unscaledTime { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		public static float timeScale = 1f;
		public static int frameCount { get; internal set; }
		internal static void Advance(float dt)
		{
			unscaledDeltaTime = dt;
			unscaledTime += dt;
			deltaTime = dt * timeScale;
			time += deltaTime;
		}
		internal static void Reset() { time = deltaTime = unscaledTime = unscaledDeltaTime = 0; timeScale = 1; frameCount = 0; }
	}

	public static class Debug
	{
		static void Write(string prefix, object message) => Console.WriteLine(prefix + (message ?? "Null"));
		public static void Log(object message) => Write("", message);
		public static void LogWarning(object message) => Write("Warning: ", message);
		public static void LogError(object message) => Write("Error: ", message);
		public static void LogException(Exception e) => Write("", e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
	}

	/// <summary>Saved data, kept in one JSON file: PLAYERPREFS_PATH, else playerprefs.json in the working folder.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, JsonElement> raw;
		static Dictionary<string, object> values;
		static bool dirty;
		public static string Path => Environment.GetEnvironmentVariable("PLAYERPREFS_PATH") is string p && p != "" ? p : "playerprefs.json";

		static Dictionary<string, object> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, object>();
				if (File.Exists(Path))
				{
					raw = JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(Path));
					foreach (var kv in raw)
						values[kv.Key] = kv.Value.ValueKind == JsonValueKind.String ? kv.Value.GetString()
							: kv.Value.TryGetInt32(out int i) && !kv.Value.GetRawText().Contains('.') ? (object)i : (object)kv.Value.GetSingle();
				}
				AppDomain.CurrentDomain.ProcessExit += (s, e) => Save();
				return values;
			}
		}
		static void Set(string key, object v) { Values[key] = v; dirty = true; }
		public static void SetInt(string key, int value) => Set(key, value);
		public static void SetFloat(string key, float value) => Set(key, value);
		public static void SetString(string key, string value) => Set(key, value ?? "");
		public static int GetInt(string key) => GetInt(key, 0);
		public static int GetInt(string key, int defaultValue) => Values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
		public static float GetFloat(string key) => GetFloat(key, 0);
		public static float GetFloat(string key, float defaultValue) => Values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
		public static string GetString(string key) => GetString(key, "");
		public static string GetString(string key, string defaultValue) => Values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
		public static bool HasKey(string key) => Values.ContainsKey(key);
		public static void DeleteKey(string key) { Values.Remove(key); dirty = true; }
		public static void DeleteAll() { Values.Clear(); dirty = true; }
		public static void Save()
		{
			if (!dirty || values == null) return;
			dirty = false;
			var dir = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(Path));
			Directory.CreateDirectory(dir);
			File.WriteAllText(Path, JsonSerializer.Serialize(values.ToDictionary(kv => kv.Key, kv => kv.Value is float f ? Number(f) : kv.Value)));
		}
		/// <summary>A float as a JSON number with a point or exponent, so it is read back as a float (21600 as 21600.0).</summary>
		static object Number(float f)
		{
			string s = ((double)f).ToString("R", CultureInfo.InvariantCulture);
			return JsonDocument.Parse(s.Contains('.') || s.Contains('E') ? s : s + ".0").RootElement;
		}
		/// <summary>Forgets what is in memory, so the next read loads the file again (a new start).</summary>
		public static void Reload() { Save(); values = null; }
	}

	public enum RuntimePlatform { OSXPlayer = 1, IPhonePlayer = 8, Android = 11 }
	public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork = 2 }

	public static class Application
	{
		public static RuntimePlatform platform => RuntimePlatform.Android;
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static string version = "1.0";
		public static string identifier = "com.studio.bubbleshooter";
		/// <summary>Every URL opened, in order.</summary>
		public static readonly List<string> OpenedURLs = new List<string>();
		public static void OpenURL(string url) { OpenedURLs.Add(url); Debug.Log("OpenURL: " + url); }
		public static void Quit()
		{
			Engine.Broadcast("OnApplicationQuit");
			// As the engine quits: the scene's objects hear OnDisable and OnDestroy, then the saved data is written.
			foreach (var go in Engine.Roots()) Engine.DestroyNow(go);
			PlayerPrefs.Save();
			Engine.QuitRequested = true;
		}
		[Obsolete("use SceneManager.GetActiveScene().name")]
		public static string loadedLevelName => SceneManagement.SceneManager.GetActiveScene().name;
	}

	public static class SleepTimeout { public const int NeverSleep = -1; public const int SystemSetting = -2; }

	public static class Screen
	{
		public static int width = 720, height = 1280;
		public static int sleepTimeout = SleepTimeout.SystemSetting;
	}

	public enum KeyCode { Escape = 27, R = 114, Mouse0 = 323 }

	/// <summary>Input state the host sets; a press lasts one frame.</summary>
	public static class Input
	{
		static readonly HashSet<KeyCode> down = new HashSet<KeyCode>(), held = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		public static Vector3 mousePosition;
		public static bool multiTouchEnabled = true;
		public static bool GetKeyDown(KeyCode key) => down.Contains(key);
		public static bool GetMouseButtonDown(int button) => down.Contains(KeyCode.Mouse0 + button);
		public static bool GetMouseButton(int button) => held.Contains(KeyCode.Mouse0 + button);
		public static bool GetMouseButtonUp(int button) => up.Contains(KeyCode.Mouse0 + button);
		/// <summary>Host: the key goes down at the next frame.</summary>
		public static void Press(KeyCode key) { down.Add(key); held.Add(key); }
		/// <summary>Host: the key comes up at the next frame.</summary>
		public static void Release(KeyCode key) { held.Remove(key); up.Add(key); }
		internal static void EndFrame() { down.Clear(); up.Clear(); }
		internal static void Reset() { down.Clear(); held.Clear(); up.Clear(); mousePosition = Vector3.zero; }
	}

	public class TextAsset : Object
	{
		public string text { get; }
		public TextAsset(string text) => this.text = text;
	}
	public class Texture : Object { public int width = 1, height = 1; }
	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}
	public class Sprite : Object
	{
		public Texture2D texture;
		public Rect rect;
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture, rect = rect, name = texture?.name };
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) => Create(texture, rect, pivot);
	}
	public class AudioClip : Object { }

	/// <summary>Loads from the game's Resources folder (next to the program); missing art is a blank placeholder.</summary>
	public static class Resources
	{
		public static string Root = System.IO.Path.Combine(AppContext.BaseDirectory, "Resources");
		static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
		/// <summary>Host: an asset the game's project holds at this path (a prefab with its scripts).</summary>
		public static void Add(string path, Object asset) => assets[path] = asset;
		public static Object Load(string path) => Load(path, typeof(Object));
		public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));
		public static Object Load(string path, Type type)
		{
			if (assets.TryGetValue(path, out var a) && type.IsInstanceOfType(a)) return a;
			foreach (var ext in new[] { ".txt", ".json", ".xml", ".bytes" })
			{
				var file = System.IO.Path.Combine(Root, path + ext);
				if (File.Exists(file) && type.IsAssignableFrom(typeof(TextAsset)))
					return assets[path] = new TextAsset(File.ReadAllText(file)) { name = System.IO.Path.GetFileName(path) };
			}
			if (type == typeof(TextAsset)) return null;
			Object blank = type == typeof(Object) || type == typeof(GameObject) ? Prefab(System.IO.Path.GetFileName(path))
				: type == typeof(Sprite) ? new Sprite { texture = new Texture2D(1, 1) }
				: (Object)Activator.CreateInstance(type, true);
			blank.name = System.IO.Path.GetFileName(path);
			return assets[path] = blank;
		}
		/// <summary>A prefab: an object outside every scene, to be instantiated.</summary>
		public static GameObject Prefab(string name) => new GameObject(name, true);
	}

	/// <summary>A web request: there is no network here, so every request ends with an error.</summary>
	public class WWW : CustomYieldInstruction, IDisposable
	{
		public string url { get; }
		public WWW(string url) => this.url = url;
		public override bool keepWaiting => false;
		public Texture2D texture => new Texture2D(8, 8);
		public void Dispose() { }
	}

	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
	[AttributeUsage(AttributeTargets.Class)] public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
}

namespace UnityEngine
{
	/// <summary>A Java class on the device. There is no Java here: calls are recorded, do nothing and answer the default.</summary>
	public class AndroidJavaClass : IDisposable
	{
		/// <summary>Every static call, "class.method(arguments)", oldest first.</summary>
		public static readonly List<string> Calls = new List<string>();
		readonly string className;
		public AndroidJavaClass(string className) => this.className = className;
		public void CallStatic(string methodName, params object[] args) => Calls.Add(className + "." + methodName + "(" + string.Join(",", args) + ")");
		public T CallStatic<T>(string methodName, params object[] args) { CallStatic(methodName, args); return default; }
		public void Dispose() { }
	}
}
