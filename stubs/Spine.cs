// Stand-in for the Spine runtime for Unity (Spine, Spine.Unity, and the imported-only
// Spine.Unity.Examples and Spine.Unity.Modules.AttachmentTools): SkeletonAnimation is an engine
// component (so a blank one is there when asked for) whose AnimationState records the animation set
// on each track. Nothing is drawn.
using System;
using System.Collections.Generic;

namespace Spine
{
	public class Skeleton { }

	/// <summary>An animation set on a track (AnimationName stands in for the runtime's Animation object).</summary>
	public class TrackEntry
	{
		public string AnimationName { get; internal set; }
		public float TimeScale { get; set; } = 1f;
	}

	public class AnimationState
	{
		readonly Dictionary<int, TrackEntry> tracks = new Dictionary<int, TrackEntry>();
		/// <summary>Every animation set, oldest first.</summary>
		public readonly List<TrackEntry> History = new List<TrackEntry>();

		public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
		{
			if (animationName == null) throw new ArgumentNullException(nameof(animationName));
			var entry = new TrackEntry { AnimationName = animationName };
			tracks[trackIndex] = entry;
			History.Add(entry);
			return entry;
		}
		/// <summary>The animation now on the track, or null.</summary>
		public TrackEntry GetCurrent(int trackIndex) => tracks.TryGetValue(trackIndex, out var e) ? e : null;
	}
}

namespace Spine.Unity
{
	/// <summary>Marks a field that names a Spine animation (the inspector's picker).</summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class SpineAnimation : Attribute { }

	public class SkeletonAnimation : UnityEngine.Behaviour
	{
		public Spine.AnimationState state = new Spine.AnimationState();
		public Spine.Skeleton skeleton = new Spine.Skeleton();
	}
}

namespace Spine.Unity.Examples { sealed class Placeholder { } }
namespace Spine.Unity.Modules.AttachmentTools { sealed class Placeholder { } }
