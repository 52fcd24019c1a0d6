// Stand-in for the Spine runtime (spine-csharp/spine-unity, pre-3.5 event API): a skeleton that
// plays named animations on tracks; a one-shot animation lasts 1 second and then fires Complete.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class SkeletonAnimation : MonoBehaviour
{
	Spine.AnimationState _state;

	public Spine.AnimationState state => _state ??= new Spine.AnimationState();

	void Update()
	{
		state.Update(Time.deltaTime);
	}
}

namespace Spine
{
	public class TrackEntry
	{
		internal readonly bool loop;
		internal float time;
		internal bool completed;

		internal TrackEntry(bool loop)
		{
			this.loop = loop;
		}
	}

	public class AnimationState
	{
		public delegate void CompleteDelegate(AnimationState state, int trackIndex, int loopCount);

		const float AnimationLength = 1f;

		readonly SortedDictionary<int, TrackEntry> tracks = new SortedDictionary<int, TrackEntry>();

		public event CompleteDelegate Complete;

		public float TimeScale = 1f;

		public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
		{
			var entry = new TrackEntry(loop);
			tracks[trackIndex] = entry;
			return entry;
		}

		public void ClearTrack(int trackIndex)
		{
			tracks.Remove(trackIndex);
		}

		public void ClearTracks()
		{
			tracks.Clear();
		}

		internal void Update(float deltaTime)
		{
			foreach (var pair in tracks.ToArray())
			{
				var entry = pair.Value;
				// A Complete handler may have replaced or cleared this track already.
				if (!tracks.TryGetValue(pair.Key, out var current) || current != entry || entry.loop || entry.completed)
					continue;
				entry.time += deltaTime * TimeScale;
				if (entry.time < AnimationLength)
					continue;
				entry.completed = true;
				Complete?.Invoke(this, pair.Key, 1);
			}
		}
	}
}

namespace Spine.Unity
{
	internal static class SpineUnityNamespace
	{
	}
}
