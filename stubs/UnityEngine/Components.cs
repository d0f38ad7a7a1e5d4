// Stand-in for the engine's built-in components. Nothing is drawn or heard: each records what was
// last played or set, so a test can read it back. Camera maps screen to world for an orthographic
// view; Physics2D finds overlapping 2D colliders and sends the trigger messages.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				var go = GameObject.FindWithTag("MainCamera") ?? GameObject.Find("Main Camera");
				return go == null ? null : go.GetComponent<Camera>();
			}
		}
		public bool orthographic = true;
		public float orthographicSize = 5f;
		public float fieldOfView = 60f;
		public Color backgroundColor;
		public float aspect => (float)Screen.width / Screen.height;
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float h = orthographicSize, w = h * aspect;
			var c = transform.position;
			return new Vector3(c.x + (p.x / Screen.width * 2 - 1) * w, c.y + (p.y / Screen.height * 2 - 1) * h, c.z + p.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			float h = orthographicSize, w = h * aspect;
			var c = transform.position;
			return new Vector3(((p.x - c.x) / w + 1) / 2 * Screen.width, ((p.y - c.y) / h + 1) / 2 * Screen.height, p.z - c.z);
		}
		public Vector3 ScreenToViewportPoint(Vector3 p) => new Vector3(p.x / Screen.width, p.y / Screen.height, p.z);
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f, pitch = 1f;
		public bool loop, mute, playOnAwake = true;
		public bool isPlaying { get; private set; }
		/// <summary>The clip of the last PlayOneShot.</summary>
		public AudioClip lastOneShot;
		public int oneShots;
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
		public void Pause() => isPlaying = false;
		public void PlayOneShot(AudioClip c) { lastOneShot = c; oneShots++; }
		public void PlayOneShot(AudioClip c, float volumeScale) => PlayOneShot(c);
	}
	public class AudioListener : Behaviour { public static float volume = 1f; public static bool pause; }

	public class AnimationEvent
	{
		public float time;
		public string functionName;
		public string stringParameter;
	}
	public class AnimationClip : Object
	{
		public float length = 1f;
		public bool legacy = true;
		public WrapMode wrapMode;
		public AnimationEvent[] events = new AnimationEvent[0];
		public void AddEvent(AnimationEvent e) { Array.Resize(ref events, events.Length + 1); events[events.Length - 1] = e; }
	}
	public class AnimationState
	{
		public string name;
		public float speed = 1f, time, normalizedTime;
		public AnimationClip clip;
		public float length => clip?.length ?? 1f;
	}
	/// <summary>Legacy animation: remembers the clip last played and sends the clip's events to
	/// the object's scripts when their time comes (a clip plays on enable if playAutomatically).</summary>
	public class Animation : Behaviour
	{
		static readonly List<Animation> playing = new List<Animation>();
		public AnimationClip clip;
		public string lastPlayed;
		public bool playAutomatically = true;
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		AnimationClip current;
		float started, elapsed;
		public AnimationState this[string name] => states.TryGetValue(name, out var s) ? s : states[name] = new AnimationState { name = name, clip = clip != null && clip.name == name ? clip : new AnimationClip { name = name } };
		public void AddClip(AnimationClip c, string newName) { c.name = newName; states[newName] = new AnimationState { name = newName, clip = c }; }
		public bool Play() => Play(clip?.name ?? "");
		public bool Play(string animation)
		{
			lastPlayed = animation;
			current = this[animation].clip;
			started = Time.time;
			elapsed = -1;
			if (!playing.Contains(this)) playing.Add(this);
			return true;
		}
		public void CrossFade(string animation) => Play(animation);
		public void CrossFade(string animation, float fadeLength) => Play(animation);
		public void Stop() { lastPlayed = null; playing.Remove(this); }
		public bool isPlaying => lastPlayed != null;
		public bool IsPlaying(string name) => lastPlayed == name;
		public AnimationClip GetClip(string name) => this[name].clip;
		internal void Enabled(bool on)
		{
			if (!on) Stop();
			else if (playAutomatically && clip != null) Play(clip.name);
		}
		internal static void Tick()
		{
			foreach (var a in playing.ToArray())
			{
				if (a.destroyed || !a.gameObject.activeInHierarchy) { playing.Remove(a); continue; }
				float now = Time.time - a.started;
				foreach (var e in a.current.events)
					if (e.time > a.elapsed && e.time <= now)
						a.gameObject.SendMessage(e.functionName, e.stringParameter, SendMessageOptions.DontRequireReceiver);
				a.elapsed = now;
				if (now >= a.current.length && a.current.wrapMode != WrapMode.Loop) a.Stop();
			}
		}
	}

	public struct AnimatorStateInfo
	{
		internal string state;
		public float normalizedTime, length;
		public bool IsName(string name) => state == name;
	}
	/// <summary>Animator: remembers the state last asked for and the parameters set.</summary>
	public class Animator : Behaviour
	{
		public string state;
		public float speed = 1f;
		public RuntimeAnimatorController runtimeAnimatorController;
		public readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
		public void Play(string stateName) { state = stateName; }
		public void Play(string stateName, int layer) => Play(stateName);
		public void Play(string stateName, int layer, float normalizedTime) => Play(stateName);
		public void CrossFade(string stateName, float transitionDuration) => Play(stateName);
		public void SetTrigger(string name) => parameters[name] = true;
		public void ResetTrigger(string name) => parameters.Remove(name);
		public void SetBool(string name, bool value) => parameters[name] = value;
		public bool GetBool(string name) => parameters.TryGetValue(name, out var v) && v is bool b && b;
		public void SetInteger(string name, int value) => parameters[name] = value;
		public void SetFloat(string name, float value) => parameters[name] = value;
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo { state = state, length = 1f };
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public string sortingLayerName = "Default";
		public int sortingOrder;
		public Material material = new Material();
		public bool isVisible => enabled;
	}
	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
		public bool flipX, flipY;
	}
	public class MeshRenderer : Renderer { }
	public class LineRenderer : Renderer
	{
		public Vector3[] points = new Vector3[2];
		public int positionCount { get => points.Length; set => Array.Resize(ref points, value); }
		public float startWidth, endWidth;
		public Color startColor, endColor;
		public void SetPosition(int index, Vector3 position) { if (index >= points.Length) positionCount = index + 1; points[index] = position; }
		public Vector3 GetPosition(int index) => points[index];
	}
	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
		public int fontSize;
	}
	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	// ---- 2D physics: overlap tests only, for the trigger messages ----
	public class Collider : Component { public bool enabled = true, isTrigger; }
	public class Collider2D : Behaviour
	{
		public bool isTrigger;
		public Vector2 offset;
		internal virtual bool Overlaps(Vector2 p, float r) => false;
		internal Vector2 Center => (Vector2)transform.position + offset;
	}
	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = Vector2.one;
		internal override bool Overlaps(Vector2 p, float r)
		{
			var s = Vector3.Scale(size, transform.lossyScale);
			var c = Center;
			float dx = Math.Max(Math.Abs(p.x - c.x) - Math.Abs(s.x) / 2, 0), dy = Math.Max(Math.Abs(p.y - c.y) - Math.Abs(s.y) / 2, 0);
			return dx * dx + dy * dy <= r * r;
		}
	}
	public class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;
		internal float WorldRadius => radius * Math.Abs(transform.lossyScale.x);
		internal override bool Overlaps(Vector2 p, float r) => Vector2.Distance(p, Center) <= r + WorldRadius;
	}
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float gravityScale = 1f;
		public bool isKinematic;
	}
	public class Collision2D
	{
		public Collider2D collider;
		public GameObject gameObject => collider?.gameObject;
		public Transform transform => collider?.transform;
	}
	public struct LayerMask
	{
		public int value;
		static readonly List<string> names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
		public static int NameToLayer(string layerName)
		{
			int i = names.IndexOf(layerName);
			if (i < 0) { names.Add(layerName); i = names.Count - 1; }
			return i;
		}
		public static implicit operator int(LayerMask m) => m.value;
		public static implicit operator LayerMask(int v) => new LayerMask { value = v };
	}

	public static class Physics2D
	{
		static readonly HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

		static Collider2D[] All() => Object.FindObjectsOfType<Collider2D>().Where(c => c.enabled).ToArray();

		public static Collider2D[] OverlapCircleAll(Vector2 point, float radius) => OverlapCircleAll(point, radius, -1);
		public static Collider2D[] OverlapCircleAll(Vector2 point, float radius, int layerMask) =>
			All().Where(c => (layerMask & (1 << c.gameObject.layer)) != 0 && c.Overlaps(point, radius)).ToArray();
		public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask = -1) => OverlapCircleAll(point, radius, layerMask).FirstOrDefault();

		static bool Overlap(Collider2D a, Collider2D b) =>
			b is CircleCollider2D cb ? a.Overlaps(cb.Center, cb.WorldRadius) : a is CircleCollider2D ca ? b.Overlaps(ca.Center, ca.WorldRadius) : a.Overlaps(b.Center, 0.01f);

		/// <summary>Once a frame: OnTriggerEnter2D/Stay2D/Exit2D between overlapping colliders.</summary>
		internal static void Simulate()
		{
			var all = All();
			if (all.Length < 2 && touching.Count == 0) return;
			var now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < all.Length; i++)
				for (int j = i + 1; j < all.Length; j++)
					if (all[i].gameObject != all[j].gameObject && Overlap(all[i], all[j])) now.Add((all[i], all[j]));
			foreach (var p in now)
			{
				string msg = touching.Contains(p) ? "Stay" : "Enter";
				Notify(p, msg);
			}
			foreach (var p in touching.Where(p => !now.Contains(p)).ToArray()) Notify(p, "Exit");
			touching.Clear();
			touching.UnionWith(now);
		}
		static void Notify((Collider2D a, Collider2D b) p, string phase)
		{
			bool trigger = p.a.isTrigger || p.b.isTrigger;
			foreach (var (self, other) in new[] { (p.a, p.b), (p.b, p.a) })
			{
				if (self == null || other == null) continue;
				foreach (var mb in self.gameObject.GetComponents<MonoBehaviour>())
					if (mb.isActiveAndEnabled)
					{
						if (trigger) Engine.Message(mb, "OnTrigger" + phase + "2D", other);
						else Engine.Message(mb, "OnCollision" + phase + "2D", new Collision2D { collider = other });
					}
			}
		}
	}
}
