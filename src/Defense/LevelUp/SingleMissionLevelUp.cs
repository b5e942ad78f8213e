/*
 * Tracks an achievement backed by a single mission. The constructor builds a MissionLevelUp for
 * the first mission asset, keeps it as Criterion and subscribes to its Changed event, so every
 * change of that mission queues a load event on this object.
 */
namespace Defense.LevelUp
{
    using Telravo.LevelUp;
    using Telravo.Serialized;
    using Telravo.Soomla;
    using UnityEngine;

    public class SingleMissionLevelUp : LevelUpObject
    {
        public static readonly string LookupKey = LiteralDecryptor.Decrypt.DecryptLiteral(new byte[] { 126, 28, 50, 160, 132, 133, 149, 125, 84, 162, 191, 70, 142, 141, 133, 227, 54, 119, 193, 124, 30, 229, 91, 205, 207, 15, 52, 195, 12, 143, 10, 36, 105, 31, 104, 15, 149, 134, 89, 45, 173, 203, 17, 217, 221, 238, 162, 124, 141, 143, 34, 2, 139, 101, 167, 119, 3, 54, 253, 229, 73, 114, 110, 112, 162, 240, 165, 16, 81, 27, 32, 134, 26, 235, 114, 48, 69, 87, 72, 132, 146, 216, 168, 138, 178, 150, 170, 200, 111, 251, 139, 182, 231, 141, 188, 172, 93, 95, 41, 217, 173, 12, 137, 109, 29, 226, 252, 55, 29, 72, 58, 65, 176, 81, 115, 123, 67, 120, 23, 111, 92, 86, 216, 29, 130, 233, 48, 117 }, true);
        private MissionLevelUp criterion;

        public SingleMissionLevelUp(StorageManager storage, Defense.Core.Assets.SocialAchivAsset achievement) : base(storage, achievement, null, LookupKey)
        {
            // Only the first mission is read, and any further missions are ignored. An empty or
            // null missions collection makes this indexing throw.
            Defense.Core.Assets.MissionAsset missionAsset = achievement.missions[0];
            this.Criterion = new MissionLevelUp(storage, null, missionAsset);
            this.Criterion.Changed.AddListener(new UnityEngine.Events.UnityAction(this.OnCriterionChanged));
        }

        internal MissionLevelUp Criterion
        {
            get
            {
                return this.criterion;
            }
            private set
            {
                this.criterion = value;
            }
        }

        private void OnCriterionChanged()
        {
            // Runs on every Changed invocation of Criterion, so repeated changes each queue their
            // own load event.
            this.QueueLoadEvent();
        }
    }
}
