// Stand-in for the engine's built-in components. Nothing is drawn or heard: each keeps what the game
// sets. Camera maps screen to world for an orthographic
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
				// Unity goes by the tag only; this stub also takes an object named "Main Camera".
				var go = GameObject.FindWithTag("MainCamera") ?? GameObject.Find("Main Camera");
				return go == null ? null : go.GetComponent<Camera>();
			}
		}
		public float orthographicSize = 5f;
		public float aspect => (float)Screen.width / Screen.height;
		/// <summary>
		/// Always orthographic and unrotated here, where Unity uses the camera's projection and
		/// rotation.
		/// </summary>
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
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1f;
		public bool playOnAwake = true;
		public void PlayOneShot(AudioClip c) { }
	}

	public class AnimationEvent
	{
		public float time;
		public string functionName;
		public string stringParameter;
	}
	public class AnimationClip : Object
	{
		public float length = 1f;
		public WrapMode wrapMode;
		public AnimationEvent[] events = new AnimationEvent[0];
		public void AddEvent(AnimationEvent e) { Array.Resize(ref events, events.Length + 1); events[events.Length - 1] = e; }
	}
	/// <summary>Legacy animation: plays a clip and sends the clip's events to the object's scripts
	/// when their time comes (a clip plays on enable if playAutomatically).</summary>
	public class Animation : Behaviour
	{
		static readonly List<Animation> playing = new List<Animation>();
		public AnimationClip clip;
		public bool playAutomatically = true;
		AnimationClip current;
		float started, elapsed;
		public bool Play(string animation)
		{
			// An unknown name gets an empty clip and true; Unity returns false for a missing clip.
			current = clip != null && clip.name == animation ? clip : new AnimationClip { name = animation };
			started = Time.time;
			elapsed = -1;
			if (!playing.Contains(this)) playing.Add(this);
			return true;
		}
		public void Stop() => playing.Remove(this);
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

	public struct AnimatorStateInfo { }
	/// <summary>Animator: remembers the state last asked for.</summary>
	public class Animator : Behaviour
	{
		public string state;
		public void Play(string stateName) { state = stateName; }
		public void CrossFade(string stateName, float transitionDuration) => Play(stateName);
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo();
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public string sortingLayerName = "Default";
		public int sortingOrder;
	}
	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}
	public class LineRenderer : Renderer
	{
		public Vector3[] points = new Vector3[2];
		public int positionCount { get => points.Length; set => Array.Resize(ref points, value); }
		/// <summary>
		/// Grows the array past its end; Unity logs an index error instead.
		/// </summary>
		public void SetPosition(int index, Vector3 position) { if (index >= points.Length) positionCount = index + 1; points[index] = position; }
		public Vector3 GetPosition(int index) => points[index];
	}
	public class TextMesh : Component
	{
		public string text = "";
	}

	// ---- 2D physics: overlap tests only, for the trigger messages ----
	public class Collider : Component { }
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
	public class Collision2D
	{
		public Collider2D collider;
		public GameObject gameObject => collider?.gameObject;
	}
	public struct LayerMask
	{
		static readonly List<string> names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
		public static int NameToLayer(string layerName)
		{
			int i = names.IndexOf(layerName);
			// An unknown name becomes a new layer here; Unity returns -1.
			if (i < 0) { names.Add(layerName); i = names.Count - 1; }
			return i;
		}
	}

	public static class Physics2D
	{
		static readonly HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

		static Collider2D[] All() => Object.FindObjectsOfType<Collider2D>().Where(c => c.enabled).ToArray();

		public static Collider2D[] OverlapCircleAll(Vector2 point, float radius, int layerMask) =>
			All().Where(c => (layerMask & (1 << c.gameObject.layer)) != 0 && c.Overlaps(point, radius)).ToArray();

		/// <summary>
		/// Two boxes touch here only when the second's centre lies within 0.01 of the first, not on
		/// any overlap of their shapes as in Unity.
		/// </summary>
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
			// No Rigidbody2D is needed here; Unity sends these messages only when one of the pair
			// has one.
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
