// Stand-in for the engine's player loop, in virtual time. Engine is the stand-in's own entry: the
// host and the tests call Step/Run; a scene's objects are built inside Engine.Load() so that
// Awake/OnEnable run after their serialized fields are set, as when the engine loads a scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
		static readonly List<(Object obj, float time)> destroys = new List<(Object, float)>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		static int loading;
		static readonly List<MonoBehaviour> pendingWake = new List<MonoBehaviour>();
		static readonly List<Animation> pendingAnims = new List<Animation>();
		static bool inFrame;
		internal static bool InFrame => inFrame;

		/// <summary>Every exception a script threw (each is logged and the loop goes on).</summary>
		public static readonly List<Exception> Exceptions = new List<Exception>();
		/// <summary>Set by Application.Quit; the host ends its loop on it.</summary>
		public static bool QuitRequested;
		public static float FrameTime = 1f / 60f;

		class InvokeEntry { public MonoBehaviour target; public string method; public float time; }
		class LaterEntry { public int frame; public Action action; }
		static readonly List<LaterEntry> later = new List<LaterEntry>();

		/// <summary>One frame of the player loop.</summary>
		public static void Step() => Step(FrameTime);
		public static void Step(float seconds)
		{
			Time.Advance(seconds);
			inFrame = true;
			try
			{
				foreach (var mb in Live()) if (!mb.started && mb.awoken && mb.isActiveAndEnabled) { mb.started = true; Message(mb, "Start"); }
				// Physics runs once per frame and no FixedUpdate is ever sent, unlike Unity's
				// fixed-step loop.
				Physics2D.Simulate();
				foreach (var mb in Live()) if (mb.started && mb.isActiveAndEnabled) Message(mb, "Update");
				Animation.Tick();
				RunLater();
				RunInvokes();
				Resume(c => !(c.wait is WaitForEndOfFrame));
				foreach (var mb in Live()) if (mb.started && mb.isActiveAndEnabled) Message(mb, "LateUpdate");
				foreach (var mb in Live()) if (mb.started && mb.isActiveAndEnabled) Message(mb, "OnGUI");
				Resume(c => c.wait is WaitForEndOfFrame);
				GUILayout.EndFrame();
				Input.EndFrame();
				RunDestroys();
			}
			finally { inFrame = false; }
			Time.frameCount++;
			SceneManagement.SceneManager.FinishPendingLoad();
		}
		/// <summary>Runs the loop for this much virtual time (or until Application.Quit).</summary>
		public static void Run(float seconds)
		{
			float end = Time.unscaledTime + seconds - FrameTime / 2;
			while (Time.unscaledTime < end && !QuitRequested) Step();
		}

		/// <summary>Builds a scene: Awake/OnEnable of what is added inside run when the scope ends.</summary>
		public static IDisposable Load()
		{
			loading++;
			return new Scope(() =>
			{
				if (--loading > 0) return;
				var wake = pendingWake.ToArray();
				pendingWake.Clear();
				foreach (var mb in wake)
					if (!mb.awoken && !mb.destroyed && mb.gameObject.activeInHierarchy) Wake(mb);
				var anims = pendingAnims.ToArray();
				pendingAnims.Clear();
				foreach (var a in anims) if (a.enabled && !a.destroyed && a.gameObject.activeInHierarchy) a.Enabled(true);
			});
		}
		sealed class Scope : IDisposable
		{
			Action end;
			public Scope(Action a) => end = a;
			public void Dispose() { end?.Invoke(); end = null; }
		}

		/// <summary>Clears every object, timer and the clock (tests start from nothing).</summary>
		public static void Reset()
		{
			foreach (var go in objects.ToArray()) if (go.transform.parent == null) DestroyNow(go);
			objects.Clear(); behaviours.Clear(); pendingWake.Clear(); pendingAnims.Clear(); coroutines.Clear(); invokes.Clear(); destroys.Clear(); later.Clear();
			Exceptions.Clear();
			QuitRequested = false;
			loading = 0;
			Time.Reset();
			Input.Reset();
			SceneManagement.SceneManager.Reset();
		}

		/// <summary>The scene's root objects, active or not.</summary>
		public static GameObject[] Roots() => objects.Where(o => !o.destroyed && o.transform.parent == null).ToArray();
		internal static IEnumerable<GameObject> SceneObjects() => objects.Where(o => !o.destroyed).ToArray();
		static MonoBehaviour[] Live() => behaviours.Where(b => !b.destroyed).ToArray();
		internal static void Register(GameObject go) => objects.Add(go);

		internal static bool IsBlankable(Type t) =>
			t.Assembly == typeof(Engine).Assembly && typeof(Component).IsAssignableFrom(t) && !t.IsAbstract
			&& !typeof(MonoBehaviour).IsAssignableFrom(t) && t != typeof(Transform) && t != typeof(RectTransform);

		internal static void ComponentAdded(Component c)
		{
			if (c is Animation anim)
			{
				if (loading > 0) pendingAnims.Add(anim);
				else if (anim.gameObject.activeInHierarchy) anim.Enabled(true);
			}
			if (!(c is MonoBehaviour mb)) return;
			foreach (var f in SerializedFields(mb.GetType())) if (f.GetValue(mb) == null) f.SetValue(mb, SerializedDefault(f.FieldType, 0));
			behaviours.Add(mb);
			if (loading > 0) pendingWake.Add(mb);
			else if (mb.gameObject.activeInHierarchy) Wake(mb);
		}
		static void Wake(MonoBehaviour mb)
		{
			if (!mb.awoken) { mb.awoken = true; Message(mb, "Awake"); }
			if (mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy) Message(mb, "OnEnable");
		}
		static void WakeObject(GameObject go)
		{
			foreach (var c in Subtree(go))
				if (c is Animation a && a.enabled) a.Enabled(true);
				else if (c is MonoBehaviour mb && !mb.destroyed && mb.gameObject.activeInHierarchy && (!mb.awoken || mb.enabled)) Wake(mb);
		}
		static List<Component> Subtree(GameObject go)
		{
			var list = new List<Component>();
			void Walk(GameObject g)
			{
				if (!g.active) return;
				list.AddRange(g.components);
				foreach (var t in g.transform.children.ToArray()) Walk(t.gameObject);
			}
			Walk(go);
			return list;
		}
		internal static void ActivationChanged(GameObject go, bool nowActive)
		{
			if (loading > 0) return;
			if (nowActive) { WakeObject(go); return; }
			bool was = go.active;
			go.active = true;
			var comps = Subtree(go);
			go.active = was;
			foreach (var c in comps)
				if (c is Animation a) a.Enabled(false);
				else if (c is MonoBehaviour mb && mb.awoken && !mb.destroyed)
				{
					coroutines.RemoveAll(x => x.owner == mb);
					if (mb.enabled) Message(mb, "OnDisable");
				}
		}
		internal static void EnabledChanged(Behaviour b, bool enabled)
		{
			if (loading > 0 || !(b is MonoBehaviour mb)) return;
			if (enabled) Wake(mb);
			else if (mb.awoken) Message(mb, "OnDisable");
		}

		// ---- messages ----
		internal static MethodInfo FindMethod(Type type, string name, int args)
		{
			var key = (type, name, args);
			if (methods.TryGetValue(key, out var m)) return m;
			for (var t = type; t != null && m == null; t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args);
			return methods[key] = m;
		}
		static object Call(Object target, MethodInfo m, object[] args)
		{
			try { return m.Invoke(target, args); }
			catch (TargetInvocationException e) { LogException(e.InnerException); }
			catch (ArgumentException e) { LogException(e); }
			return null;
		}
		internal static void LogException(Exception e)
		{
			Exceptions.Add(e);
			Debug.LogException(e);
		}
		internal static void Message(MonoBehaviour mb, string name)
		{
			var m = FindMethod(mb.GetType(), name, 0);
			if (m == null) return;
			var r = Call(mb, m, null);
			if (r is IEnumerator e && mb.gameObject.activeInHierarchy) StartCoroutine(mb, e);
		}
		internal static void Message(MonoBehaviour mb, string name, object arg)
		{
			var m = FindMethod(mb.GetType(), name, 1);
			if (m != null) Call(mb, m, new[] { arg });
			else Message(mb, name);
		}
		/// <summary>GameObject.SendMessage: every script on the object with that method.</summary>
		internal static bool Send(GameObject go, string name, object value)
		{
			bool any = false;
			foreach (var mb in go.components.OfType<MonoBehaviour>().Where(b => !b.destroyed).ToArray())
			{
				var m = FindMethod(mb.GetType(), name, 1) ?? FindMethod(mb.GetType(), name, 0);
				if (m == null) continue;
				any = true;
				object[] args = null;
				if (m.GetParameters().Length == 1)
				{
					var pt = m.GetParameters()[0].ParameterType;
					// Text from the host is turned into a number or the object at that path;
					// Unity's SendMessage hands the value over unchanged.
					args = new[] { value is string s && pt != typeof(string) && pt != typeof(object) ? Arg(s, pt) : value };
				}
				var r = Call(mb, m, args);
				if (r is IEnumerator e) StartCoroutine(mb, e);
			}
			return any;
		}
		/// <summary>The host's text as the parameter's kind: a number, or the object (or its component) at that path.</summary>
		static object Arg(string s, Type pt)
		{
			if (pt != typeof(GameObject) && !typeof(Component).IsAssignableFrom(pt)) return Convert.ChangeType(s, pt, System.Globalization.CultureInfo.InvariantCulture);
			GameObject go = At(s) ?? throw new ArgumentException("no object at " + s);
			return pt == typeof(GameObject) ? go : go.GetComponent(pt);
		}
		/// <summary>The object at this path from its root (root/child/...), active or not.</summary>
		public static GameObject At(string path) => SceneObjects().FirstOrDefault(g => PathOf(g.transform) == path);
		static string PathOf(Transform t) => t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;
		/// <summary>A Unity message (OnApplicationPause, OnApplicationQuit, ...) to every live script.</summary>
		public static void Broadcast(string name, object arg = null)
		{
			foreach (var mb in Live()) if (mb.isActiveAndEnabled) { if (arg == null) Message(mb, name); else Message(mb, name, arg); }
		}

		// ---- coroutines ----
		internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine)
		{
			if (routine == null) return null;
			if (!mb.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
				return null;
			}
			var c = new Coroutine { owner = mb };
			c.stack.Push(routine);
			coroutines.Add(c);
			Advance(c);
			return c;
		}
		internal static void StopCoroutines(MonoBehaviour mb, Func<Coroutine, bool> which)
		{
			foreach (var c in coroutines.Where(x => x.owner == mb && which(x)).ToArray()) { c.done = true; coroutines.Remove(c); }
		}
		static void Advance(Coroutine c)
		{
			c.wait = null;
			while (!c.done)
			{
				var top = c.stack.Peek();
				bool moved;
				try { moved = top.MoveNext(); }
				catch (Exception e) { LogException(e); Finish(c); return; }
				if (!moved)
				{
					c.stack.Pop();
					if (c.stack.Count == 0) { Finish(c); return; }
					continue;
				}
				var y = top.Current;
				if (y is IEnumerator nested) { c.stack.Push(nested); continue; }
				c.wait = y;
				c.since = inFrame ? Time.frameCount : Time.frameCount - 1;
				if (y is WaitForSeconds w) c.until = Time.time + w.seconds;
				return;
			}
		}
		static void Finish(Coroutine c) { c.done = true; coroutines.Remove(c); }
		static bool Ready(Coroutine c)
		{
			switch (c.wait)
			{
				case null: return c.since < Time.frameCount;
				case WaitForSeconds _: return Time.time >= c.until;
				case WaitForEndOfFrame _: return true;
				case Coroutine other: return other.done;
				case AsyncOperation op: return op.isDone;
				default: return c.since < Time.frameCount;
			}
		}
		static void Resume(Func<Coroutine, bool> phase)
		{
			foreach (var c in coroutines.ToArray())
			{
				if (c.done || c.owner.destroyed || !phase(c) || !Ready(c)) continue;
				Advance(c);
			}
		}

		// ---- callbacks of the SDK stand-ins ----
		/// <summary>Runs the action after Update on a later frame, as a plug-in's callback comes back.</summary>
		internal static void Later(Action action, int frames = 1) =>
			later.Add(new LaterEntry { frame = (inFrame ? Time.frameCount : Time.frameCount - 1) + frames, action = action });
		static void RunLater()
		{
			foreach (var l in later.Where(x => x.frame <= Time.frameCount).ToArray())
			{
				later.Remove(l);
				try { l.action(); }
				catch (Exception e) { LogException(e); }
			}
		}

		// ---- Invoke ----
		internal static void AddInvoke(MonoBehaviour mb, string method, float time) =>
			invokes.Add(new InvokeEntry { target = mb, method = method, time = Time.time + time });
		internal static void CancelInvoke(MonoBehaviour mb, string method) =>
			invokes.RemoveAll(i => i.target == mb && i.method == method);
		static void RunInvokes()
		{
			foreach (var i in invokes.Where(x => x.time <= Time.time).OrderBy(x => x.time).ToArray())
			{
				if (!invokes.Contains(i)) continue;
				invokes.Remove(i);
				if (i.target.destroyed) continue;
				var m = FindMethod(i.target.GetType(), i.method, 0);
				if (m == null) Debug.LogError("Trying to Invoke method: " + i.target.GetType().Name + "." + i.method + " couldn't be called.");
				else Call(i.target, m, null);
			}
		}

		// ---- Destroy ----
		internal static void ScheduleDestroy(Object obj, float t) => destroys.Add((obj, Time.time + t));
		static void RunDestroys()
		{
			foreach (var d in destroys.Where(x => x.time <= Time.time).ToArray())
			{
				destroys.Remove(d);
				DestroyNow(d.obj);
			}
		}
		internal static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is GameObject go)
			{
				// As the engine does: every script of the hierarchy hears OnDisable, then OnDestroy,
				// while the whole hierarchy is still there; then it goes.
				var all = new List<GameObject>();
				void Walk(GameObject g) { all.Add(g); foreach (var t in g.transform.children.ToArray()) Walk(t.gameObject); }
				Walk(go);
				var active = new HashSet<GameObject>(all.Where(g => g.activeInHierarchy));
				var scripts = all.SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(mb => !mb.destroyed).ToList();
				foreach (var mb in scripts)
				{
					coroutines.RemoveAll(x => x.owner == mb);
					invokes.RemoveAll(x => x.target == mb);
					if (active.Contains(mb.gameObject) && mb.enabled && mb.awoken) Message(mb, "OnDisable");
				}
				foreach (var mb in scripts) if (mb.awoken) Message(mb, "OnDestroy");
				foreach (var g in all)
				{
					foreach (var c in g.components) { c.destroyed = true; if (c is MonoBehaviour mb) behaviours.Remove(mb); }
					g.destroyed = true;
					objects.Remove(g);
				}
				go.transform.parent?.children.Remove(go.transform);
			}
			else if (obj is Component c && !(c is Transform)) { DestroyComponent(c, c.gameObject.activeInHierarchy); c.gameObject.components.Remove(c); }
			else obj.destroyed = true;
		}
		static void DestroyComponent(Component c, bool wasActive)
		{
			if (c is MonoBehaviour mb && !mb.destroyed)
			{
				coroutines.RemoveAll(x => x.owner == mb);
				invokes.RemoveAll(x => x.target == mb);
				if (wasActive && mb.enabled && mb.awoken) Message(mb, "OnDisable");
				if (mb.awoken) Message(mb, "OnDestroy");
				behaviours.Remove(mb);
			}
			c.destroyed = true;
		}
		/// <summary>Scene change: every root object not kept by DontDestroyOnLoad goes.</summary>
		internal static void DestroyScene()
		{
			foreach (var go in objects.ToArray()) if (!go.destroyed && go.transform.parent == null && !go.dontDestroy) DestroyNow(go);
			destroys.RemoveAll(d => d.obj.destroyed);
		}

		// ---- Instantiate ----
		internal static Object Clone(Object original, Transform parent, Vector3? position, Quaternion? rotation, bool worldStays)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original is Component oc ? oc.gameObject : original as GameObject;
			if (src == null) return original.ShallowCopy();
			var map = new Dictionary<Object, Object>();
			GameObject copy;
			using (Load())
			{
				copy = CloneTree(src, map);
				copy.name = src.name + "(Clone)";
				if (parent != null) copy.transform.SetParent(parent, worldStays);
				if (position.HasValue) copy.transform.position = position.Value;
				if (rotation.HasValue) copy.transform.rotation = rotation.Value;
				foreach (var c in map.Values.OfType<Component>()) Remap(c, map);
			}
			return original is Component ? map[original] : copy;
		}
		static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
		{
			var go = new GameObject(src.name) { tag = src.tag, layer = src.layer, active = src.active };
			map[src] = go;
			map[src.transform] = go.transform;
			go.transform.localPosition = src.transform.localPosition;
			go.transform.localRotation = src.transform.localRotation;
			go.transform.localScale = src.transform.localScale;
			if (src.transform is RectTransform sr && go.transform is RectTransform gr) { gr.sizeDelta = sr.sizeDelta; gr.anchorMin = sr.anchorMin; gr.anchorMax = sr.anchorMax; gr.pivot = sr.pivot; }
			foreach (var c in src.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component n;
				if (c is MonoBehaviour)
				{
					n = (Component)Activator.CreateInstance(c.GetType(), true);
					foreach (var f in SerializedFields(c.GetType())) f.SetValue(n, f.GetValue(c));
					((Behaviour)n).enabled = ((Behaviour)c).enabled;
				}
				else { n = (Component)c.ShallowCopy(); n.Renew(); }
				n.Attach(go);
				go.components.Add(n);
				map[c] = n;
				ComponentAdded(n);
			}
			foreach (var child in src.transform.children)
				if (!child.destroyed) CloneTree(child.gameObject, map).transform.SetParent(go.transform, false);
			return go;
		}
		static IEnumerable<FieldInfo> SerializedFields(Type t)
		{
			for (; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if ((f.IsPublic || f.IsDefined(typeof(SerializeField))) && !f.IsInitOnly && !f.IsNotSerialized && !typeof(Delegate).IsAssignableFrom(f.FieldType))
						yield return f;
		}
		/// <summary>What the engine's deserializer gives a serialized field left null: an empty
		/// string, array or list, or a new instance of a serializable class.</summary>
		static object SerializedDefault(Type t, int depth)
		{
			if (t == typeof(string)) return "";
			if (t.IsArray) return Array.CreateInstance(t.GetElementType(), 0);
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Activator.CreateInstance(t);
			// Nesting stops past depth 3 here, leaving null, where Unity's serializer goes ten
			// levels deep.
			if (depth > 3 || !t.IsClass || t.IsAbstract || typeof(Object).IsAssignableFrom(t) || !t.IsDefined(typeof(SerializableAttribute), false) && t.Assembly != typeof(Engine).Assembly) return null;
			var ctor = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			object o;
			if (ctor != null) o = ctor.Invoke(null);
			else if (t.GetConstructors().FirstOrDefault(x => x.GetParameters().Length == 1 && x.GetParameters()[0].ParameterType.IsArray) is ConstructorInfo p)
				o = p.Invoke(new object[] { Array.CreateInstance(p.GetParameters()[0].ParameterType.GetElementType(), 0) });
			else return null;
			foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public))
				if (f.GetValue(o) == null && !f.IsInitOnly && !typeof(Delegate).IsAssignableFrom(f.FieldType)) f.SetValue(o, SerializedDefault(f.FieldType, depth + 1));
			return o;
		}
		static void Remap(Component c, Dictionary<Object, Object> map)
		{
			foreach (var f in SerializedFields(c.GetType()))
			{
				var v = f.GetValue(c);
				if (v is Object o && map.TryGetValue(o, out var n)) f.SetValue(c, n);
				else if (v is Events.UnityEventBase ev) f.SetValue(c, ev.Copy());
				else if (v is Array a && typeof(Object).IsAssignableFrom(a.GetType().GetElementType()))
				{
					var na = (Array)a.Clone();
					for (int i = 0; i < na.Length; i++) if (na.GetValue(i) is Object e && map.TryGetValue(e, out var ne)) na.SetValue(ne, i);
					f.SetValue(c, na);
				}
				else if (v is IList l && v.GetType().IsGenericType)
				{
					var nl = (IList)Activator.CreateInstance(v.GetType());
					foreach (var e in l) nl.Add(e is Object eo && map.TryGetValue(eo, out var ne) ? ne : e);
					f.SetValue(c, nl);
				}
			}
		}
	}

	public class YieldInstruction { }
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object wait;
		internal int since;
		internal float until;
		internal bool done;
	}
	public sealed class WaitForSeconds : YieldInstruction { internal float seconds; public WaitForSeconds(float seconds) => this.seconds = seconds; }
	public sealed class WaitForEndOfFrame : YieldInstruction { }
	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current => null;
		public bool MoveNext() => keepWaiting;
		public void Reset() { }
	}
	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
	}
	public class UnityException : Exception { public UnityException(string message) : base(message) { } }
}
