/*
 * Makes a Unity GameObject follow a Spine bone. CreatBone builds the object under a parent and
 * hands it the bone and depth; Awake caches the transform, and LateUpdate copies the bone's world
 * position, rotation and scale onto it each frame.
 */
using Spine;
using System;
using UnityEngine;

namespace Defense.LevelGame
{
    public class TransformBone : MonoBehaviour
    {
        private Bone bone;

        private Transform cachedTransform;

        private float depth;

        public void Awake()
        {
            this.cachedTransform = base.transform;
        }

        public void LateUpdate()
        {
            // Bone world coordinates become the position relative to the parent, with the stored
            // depth as z.
            this.cachedTransform.localPosition = new Vector3(this.bone.worldX, this.bone.worldY, this.depth);
            // Unlike position, rotation is applied in world space.
            this.cachedTransform.eulerAngles = new Vector3(0f, 0f, this.bone.WorldRotationX);
            this.cachedTransform.localScale = new Vector3(this.bone.WorldScaleX, this.bone.WorldScaleY, 1f);
        }

        public static Transform CreatBone(Bone bone, Transform parent, float depth)
        {
            GameObject gameObject = new GameObject("transform_bone_" + bone.data.name, new Type[]
            {
                typeof(TransformBone)
            });
            // Passing false keeps the new object's local transform at its defaults instead of
            // adjusting for the parent.
            gameObject.transform.SetParent(parent, false);
            TransformBone component = gameObject.GetComponent<TransformBone>();
            // Until this runs the bone is null, so LateUpdate relies on it.
            component.Initialize(bone, depth);
            return gameObject.transform;
        }

        private void Initialize(Bone bone, float depth)
        {
            this.bone = bone;
            this.depth = depth;
        }
    }
}
