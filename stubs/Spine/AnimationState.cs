// Stand-in for Spine's Spine.AnimationState and TrackEntry (spine-csharp runtime, not available here): plays blank animations of a fixed length,
// raises Start, the game's event at the middle of the animation (Animation.MiddleEvent), Complete at its end (each loop) and End.
using System.Collections.Generic;

namespace Spine
{
    public class TrackEntry
    {
        internal TrackEntry next;
        internal float delay;
        internal bool eventRaised;
        internal float elapsed;

        public Animation Animation { get; internal set; }
        public int TrackIndex { get; internal set; }
        public bool Loop { get; set; }
        public float Time { get; set; }
        public float TimeScale { get; set; } = 1f;
        public float EndTime { get { return Animation.duration; } }
        public bool IsComplete { get { return !Loop && Time >= Animation.duration; } }
        public float TrackTime { get { return elapsed; } }

        public event AnimationState.StartEndDelegate Start;
        public event AnimationState.StartEndDelegate End;
        public event AnimationState.EventDelegate Event;
        public event AnimationState.CompleteDelegate Complete;

        internal void OnStart(AnimationState state) { if (Start != null) Start(state, TrackIndex); }
        internal void OnEnd(AnimationState state) { if (End != null) End(state, TrackIndex); }
        internal void OnEvent(AnimationState state, Event e) { if (Event != null) Event(state, TrackIndex, e); }
        internal void OnComplete(AnimationState state, int loopCount) { if (Complete != null) Complete(state, TrackIndex, loopCount); }

        public override string ToString() { return Animation == null ? "<none>" : Animation.Name; }
    }

    public class AnimationState
    {
        public delegate void StartEndDelegate(AnimationState state, int trackIndex);
        public delegate void EventDelegate(AnimationState state, int trackIndex, Event e);
        public delegate void CompleteDelegate(AnimationState state, int trackIndex, int loopCount);

        public event StartEndDelegate Start;
        public event StartEndDelegate End;
        public event EventDelegate Event;
        public event CompleteDelegate Complete;

        /// <summary>Called with an animation's Unity clip event (Animation.ClipEvent) at its middle.</summary>
        internal System.Action<string> ClipEventRaised;

        private readonly List<TrackEntry> tracks = new List<TrackEntry>();

        public AnimationState(SkeletonData data) { Data = data; }
        public SkeletonData Data { get; private set; }
        public float TimeScale { get; set; } = 1f;

        public TrackEntry GetCurrent(int trackIndex)
        {
            return trackIndex < tracks.Count ? tracks[trackIndex] : null;
        }

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            TrackEntry entry = NewEntry(trackIndex, animationName, loop);
            SetCurrent(trackIndex, entry);
            return entry;
        }

        public TrackEntry AddAnimation(int trackIndex, string animationName, bool loop, float delay)
        {
            TrackEntry entry = NewEntry(trackIndex, animationName, loop);
            TrackEntry last = GetCurrent(trackIndex);
            if (last == null)
            {
                SetCurrent(trackIndex, entry);
                return entry;
            }
            while (last.next != null)
                last = last.next;
            last.next = entry;
            entry.delay = delay <= 0f ? System.Math.Max(last.EndTime + delay, 0f) : delay;
            return entry;
        }

        public void ClearTracks()
        {
            for (int i = 0; i < tracks.Count; i++)
                ClearTrack(i);
        }

        public void ClearTrack(int trackIndex)
        {
            TrackEntry current = GetCurrent(trackIndex);
            if (current == null)
                return;
            tracks[trackIndex] = null;
            RaiseEnd(current);
        }

        /// <summary>Advances every track by delta seconds (the skeleton component calls it each frame).</summary>
        public void Update(float delta)
        {
            delta *= TimeScale;
            for (int i = 0; i < tracks.Count; i++)
            {
                TrackEntry current = tracks[i];
                if (current == null)
                    continue;
                float previous = current.Time;
                current.Time += delta * current.TimeScale;
                current.elapsed += delta * current.TimeScale;
                float length = current.Animation.duration;
                // Spine fires the events keyed in an animation's data, at their keyed times; this
                // stub makes up one event instead, named by Animation.MiddleEvent, once per pass
                // when Time reaches half the duration.
                if (!current.eventRaised && current.Time >= length / 2f)
                {
                    current.eventRaised = true;
                    string name = current.Animation.MiddleEvent;
                    if (name != null)
                        RaiseEvent(current, new Event(new EventData(name)));
                    // Spine's runtime sends no Unity clip events of its own; this stub passes
                    // Animation.ClipEvent to ClipEventRaised at the same midpoint.
                    if (current.Animation.ClipEvent != null && ClipEventRaised != null)
                        ClipEventRaised(current.Animation.ClipEvent);
                }
                if (previous < length && current.Time >= length || current.Loop && current.Time >= length)
                {
                    int loops = length > 0f ? (int)(current.Time / length) : 1;
                    if (current.Loop && length > 0f)
                    {
                        current.Time -= length * loops;
                        current.eventRaised = false;
                    }
                    current.OnComplete(this, loops);
                    if (Complete != null)
                        Complete(this, i, loops);
                }
                if (tracks[i] == current && current.next != null && current.elapsed >= current.next.delay)
                    SetCurrent(i, current.next);
            }
        }

        private TrackEntry NewEntry(int trackIndex, string animationName, bool loop)
        {
            Animation animation = Data.FindAnimation(animationName);
            // Only a null or empty name can fail here, because FindAnimation makes a blank
            // animation for any other name; Spine throws for any name its skeleton data lacks.
            if (animation == null)
                throw new System.ArgumentException("Animation not found: " + animationName);
            return new TrackEntry { Animation = animation, TrackIndex = trackIndex, Loop = loop };
        }

        private void SetCurrent(int index, TrackEntry entry)
        {
            while (tracks.Count <= index)
                tracks.Add(null);
            TrackEntry current = tracks[index];
            tracks[index] = entry;
            if (current != null)
                RaiseEnd(current);
            entry.OnStart(this);
            if (Start != null)
                Start(this, index);
        }

        private void RaiseEnd(TrackEntry entry)
        {
            entry.OnEnd(this);
            if (End != null)
                End(this, entry.TrackIndex);
        }

        private void RaiseEvent(TrackEntry entry, Event e)
        {
            entry.OnEvent(this, e);
            if (Event != null)
                Event(this, entry.TrackIndex, e);
        }
    }
}
