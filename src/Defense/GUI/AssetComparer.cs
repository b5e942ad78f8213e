#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace Defense
{
    namespace GUI
    {
        public class AssetComparer: IComparer<Defense.LevelUp.AchievementLevelUp>
        {
            public int Compare(Defense.LevelUp.AchievementLevelUp first, Defense.LevelUp.AchievementLevelUp second)
            {
                if (first.AsNew && !second.AsNew) 
                    return -1;

                if (!first.AsNew && second.AsNew) 
                    return 1;

                if (!first.AsNew && !second.AsNew)
                    return first.GetLinkedAsset().assetName.CompareTo(second.GetLinkedAsset().assetName);

                    return 0;
            }
        }
    }
}
