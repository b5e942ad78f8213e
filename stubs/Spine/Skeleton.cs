// Stand-in for Spine's Spine.Skeleton, Bone, BoneData (spine-csharp runtime, not available here): blank bones at the skeleton's origin, skins by name.
using System.Collections.Generic;

namespace Spine
{
    public class BoneData
    {
        public BoneData(string name) { this.name = name; }
        public string name;
        public string Name { get { return name; } }
    }

    public class Bone
    {
        public Bone(BoneData data) { this.data = data; }
        public BoneData data;
        public float worldX, worldY;
        public float WorldRotationX { get { return 0f; } }
        public float WorldScaleX { get { return 1f; } }
        public float WorldScaleY { get { return 1f; } }
    }

    public class Skeleton
    {
        private readonly Dictionary<string, Bone> bones = new Dictionary<string, Bone>();

        public Skeleton(SkeletonData data) { Data = data; }
        public SkeletonData Data { get; private set; }
        public string Skin { get; private set; }

        public void SetSkin(string skinName) { Skin = skinName; }

        public Bone FindBone(string boneName)
        {
            Bone bone;
            // Any name gets a new blank bone, made once and then reused, whereas Spine's FindBone
            // returns null for a bone the skeleton lacks.
            if (!bones.TryGetValue(boneName, out bone))
                bones[boneName] = bone = new Bone(new BoneData(boneName));
            return bone;
        }
    }
}
