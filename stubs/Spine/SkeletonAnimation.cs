// Stand-in for Spine's Spine.Unity SkeletonDataAsset, SkeletonRenderer, SkeletonAnimation (spine-unity runtime, not available here):
// a blank skeleton whose AnimationState is advanced each engine frame by Time.deltaTime; an animation's Unity clip event reaches the object's scripts as OnAnimationEvent(string).
using UnityEngine;

namespace Spine.Unity
{
    public class SkeletonDataAsset : ScriptableObject
    {
        private SkeletonData data;

        public SkeletonData GetSkeletonData(bool quiet)
        {
            return data ?? (data = new SkeletonData());
        }
    }

    public class SkeletonRenderer : MonoBehaviour
    {
        public SkeletonDataAsset skeletonDataAsset;
        /// <summary>The names of the animations the skeleton's art holds (the art is missing, so a prefab names them), each of the blank length.</summary>
        public string[] animationNames;
        private Skeleton _skeleton;

        public Skeleton skeleton
        {
            get
            {
                if (skeletonDataAsset == null)
                {
                    skeletonDataAsset = ScriptableObject.CreateInstance<SkeletonDataAsset>();
                    foreach (string name in animationNames ?? new string[0])
                        skeletonDataAsset.GetSkeletonData(true).FindAnimation(name);
                }
                return _skeleton ?? (_skeleton = new Skeleton(skeletonDataAsset.GetSkeletonData(true)));
            }
        }
    }

    public class SkeletonAnimation : SkeletonRenderer
    {
        public float timeScale = 1f;
        public bool loop;
        private AnimationState _state;
        private string _animationName;

        public AnimationState state
        {
            get { return _state ?? (_state = new AnimationState(skeleton.Data) { ClipEventRaised = name => gameObject.SendMessage("OnAnimationEvent", name, SendMessageOptions.DontRequireReceiver) }); }
        }

        public AnimationState AnimationState { get { return state; } }

        public string AnimationName
        {
            get
            {
                TrackEntry entry = state.GetCurrent(0);
                return entry == null ? null : entry.Animation.Name;
            }
            set
            {
                TrackEntry entry = state.GetCurrent(0);
                if (_animationName == value && entry != null && entry.Loop == loop && (loop || !entry.IsComplete))
                    return;
                _animationName = value;
                if (string.IsNullOrEmpty(value))
                    state.ClearTrack(0);
                else
                    state.SetAnimation(0, value, loop);
            }
        }

        public virtual void Update()
        {
            Update(Time.deltaTime);
        }

        public virtual void Update(float deltaTime)
        {
            if (!enabled)
                return;
            state.Update(deltaTime * timeScale);
        }
    }
}
