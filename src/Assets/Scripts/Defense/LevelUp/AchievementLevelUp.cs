/*
 * Holds an achievement's three missions in a fixed order and reports where a mission sits in that
 * order and which mission is the first one still open. The constructor builds the missions as a
 * chain, each gated by a condition made from the mission before it, and stores them in one list.
 * Every accessor returns that list, and every query scans it. When no mission is open, the index
 * queries return the list's count instead of -1, so callers get a position one past the last
 * mission.
 */
using UnityEngine;
using System.Collections.Generic;
using Defense.Core.Assets;

namespace Defense.LevelUp
{
    public class AchievementLevelUp : Telravo.LevelUp.LevelUpObject
    {
        /// <summary>
        /// Filled once by the constructor and not replaced afterward; each getter below returns
        /// this same list instance, so changes made through any of them are visible through all of
        /// them.
        /// </summary>
        private List<MissionLevelUp> missions;

        internal List<MissionLevelUp> Missions
        {
            get
            {
                return missions;
            }
            private set
            {
                missions = value;
            }
        }

        internal List<MissionLevelUp> GetMissions()
        {
            return missions;
        }

        internal List<MissionLevelUp> GetMissionCollection()
        {
            return missions;
        }

        internal List<MissionLevelUp> GetMissionSequence()
        {
            return missions;
        }

        internal List<MissionLevelUp> MarkComplete()
        {
            return missions;
        }

        internal List<MissionLevelUp> GetStoredJson()
        {
            return missions;
        }
        
        /// <summary>
        /// Returns -1 when the mission is not in the list; the match comes from List.IndexOf's
        /// equality check.
        /// </summary>
        internal int IndexOfMission(MissionLevelUp mission)
        {
            return Missions.IndexOf(mission);
        }

        internal int FindMissionIndex(MissionLevelUp mission)
        {
            return GetStoredJson().IndexOf(mission);
        }
        
        /// <summary>
        /// Finds the first mission whose CheckCompletedState(false) is false. With the first
        /// mission done and the second not, it returns 1; with all three done, it returns 3, the
        /// count.
        /// </summary>
        internal int QueueDeferredEventCopy()
        {
            var index = GetStoredJson().FindIndex(mission => !mission.CheckCompletedState(false));
            if (index != -1)
                return (index);
            return GetMissionSequence().Count;
        }
        
        /// <summary>
        /// Same search, but judged by IsCompletedOrSnapshot(false); on an empty list it returns 0.
        /// </summary>
        internal int GetPendingIndex()
        {
            var index = Missions.FindIndex(mission => !mission.IsCompletedOrSnapshot(false));
            if (index != -1)
                return (index);
            return Missions.Count;
        }
        
        /// <summary>
        /// Gives the same result as GetPendingIndex, since MarkComplete and GetStoredJson both
        /// return the same list that Missions does.
        /// </summary>
        internal int GetNextPendingIndex()
        {
            var index = MarkComplete().FindIndex(mission => !mission.IsCompletedOrSnapshot(false));
            if (index != -1)
                return (index);
            return GetStoredJson().Count;
        }
        /// <summary>
        /// Storage key passed to the base class, built once when the type is first used.
        /// </summary>
        public static readonly string AchievementKey = LiteralDecryptor.Decrypt.DecryptLiteral(new byte[]{152, 131, 169, 159, 123, 64, 164, 177, 211, 225, 200, 13, 51, 207, 63, 240, 55, 21, 194, 171, 230, 230, 18, 66, 158, 219, 125, 155, 52, 136, 193, 1, 128, 173, 151, 67, 18, 60, 206, 182, 229, 170, 229, 99, 117, 141, 139, 12, 128, 20, 61, 28, 88, 214, 108, 233, 213, 69, 14, 58, 92, 37, 217, 194, 115, 63, 160, 236, 146, 38, 199, 149, 141, 255, 98, 76, 179, 55, 73, 77, 200, 235, 255, 252, 101, 162, 158, 93, 16, 55, 31, 91, 153, 146, 221, 120, 82, 92, 184, 12, 162, 45, 84, 24, 240, 248, 106, 199, 210, 108, 125, 144, 55, 163, 26, 218, 123, 202, 182, 95, 247, 77, 72, 145, 161, 100, 116, 52}, true);
        public AchievementLevelUp(
            Telravo.Soomla.StorageManager storageManager,
            Defense.Core.Assets.AchivAsset asset
            ) : base(
                storageManager,
                asset,
                null,
                AchievementKey
                )
        {
            Missions = new List<MissionLevelUp>();
            // Each mission gets an ObjectGroupCondition built from the mission before it, and the
            // first one gets null, so the three form a chain in list order. asset.missions must
            // hold at least three entries or the indexing throws; entries beyond the third are
            // ignored.
            MissionLevelUp previous = null;
            for (var i = 0; i < 3; i++) {
                var condition = new Telravo.LevelUp.ObjectGroupCondition(previous);
                previous = new MissionLevelUp(storageManager, condition, asset.missions[i]);
                Missions.Add(previous);
            }
        }
        internal List<MissionLevelUp> GetAllMissions()
        {
            return Missions;
        }
    }
}
