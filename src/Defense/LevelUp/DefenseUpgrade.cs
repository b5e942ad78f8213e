using UnityEngine;

namespace Defense.LevelUp
{
    public class DefenseUpgrade : Telravo.LevelUp.LevelUpObject
    {
        public int Level;

        /// <summary>
        /// Stores the given level as-is; negative or zero values are not rejected.
        /// </summary>
        public DefenseUpgrade(int level)
        {
            this.Level = level;
        }
    }
}
