// Stand-in for Spine's Spine.Animation, Event, EventData, SkeletonData (spine-csharp runtime, not available here): the skeleton data is art and missing, so every animation is blank, of one fixed length.
using System.Collections.Generic;

namespace Spine
{
    public class Animation
    {
        /// <summary>The length of every blank animation, in seconds.</summary>
        public const float BlankDuration = 1f;

        public Animation(string name, float duration)
        {
            Name = name;
            this.duration = duration;
        }

        public string Name { get; private set; }
        public float duration;
        public float Duration { get { return duration; } }

        /// <summary>The event the game's code waits for at the middle of this animation (see AnimationState), or null.</summary>
        internal string MiddleEvent
        {
            get
            {
                string name = Name.ToLowerInvariant();
                if (!name.StartsWith("attack") || name.Contains("reload"))
                    return null;
                foreach (string ranged in new[] { "_bow", "_wand", "_firearm", "_assaultrifle" })
                    if (name.Contains(ranged))
                        return "shell";
                return "hit";
            }
        }

        /// <summary>The Unity clip event at the middle of this animation (sent to the object's scripts as OnAnimationEvent, see SkeletonAnimation), or null: a skill's "Symmetric Active".</summary>
        internal string ClipEvent
        {
            get { return Name.ToLowerInvariant().StartsWith("skill") ? "Symmetric Active" : null; }
        }
    }

    public class EventData
    {
        public EventData(string name) { Name = name; }
        public string Name { get; private set; }
    }

    public class Event
    {
        public Event(EventData data) { Data = data; }
        public EventData Data { get; private set; }
        public override string ToString() { return Data.Name; }
    }

    /// <summary>Blank skeleton data: it holds every animation a skeleton of it was asked to play, each of the fixed length.</summary>
    public class SkeletonData
    {
        public ExposedList<Animation> animations = new ExposedList<Animation>();

        public Animation FindAnimation(string name)
        {
            Animation found = animations.Find(a => a.Name == name);
            if (found == null && !string.IsNullOrEmpty(name))
            {
                found = new Animation(name, Animation.BlankDuration);
                animations.Add(found);
            }
            return found;
        }
    }
}
