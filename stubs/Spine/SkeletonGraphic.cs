// Stand-in for Spine's Spine.Unity.SkeletonGraphic (spine-unity runtime, not available here): a blank UI skeleton whose AnimationState is advanced each engine frame.
using UnityEngine;
using UnityEngine.UI;

namespace Spine.Unity
{
    public class SkeletonGraphic : MaskableGraphic
    {
        public SkeletonDataAsset skeletonDataAsset;
        public bool freeze;
        public float timeScale = 1f;
        private AnimationState _state;

        public AnimationState AnimationState
        {
            get
            {
                if (_state == null)
                {
                    if (skeletonDataAsset == null)
                        skeletonDataAsset = ScriptableObject.CreateInstance<SkeletonDataAsset>();
                    _state = new AnimationState(skeletonDataAsset.GetSkeletonData(true));
                }
                return _state;
            }
        }

        public virtual void Update()
        {
            if (freeze)
                return;
            Update(Time.deltaTime);
        }

        public virtual void Update(float deltaTime)
        {
            if (freeze)
                return;
            // This only advances the state and poses no skeleton, unlike spine-unity, which
            // applies the state to its skeleton after advancing it.
            AnimationState.Update(deltaTime * timeScale);
        }
    }
}
