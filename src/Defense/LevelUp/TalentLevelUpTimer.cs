/*
 * Times a talent upgrade at a given level. The base timer receives the talent, the duration and
 * the condition. Its key joins LookupKey with the level, so each level of a talent gets a separate
 * key.
 */
namespace Defense.LevelUp
{
    using Defense.Core.Assets;
    using Telravo.LevelUp;
    using Telravo.Soomla;
    using System;
    using UnityEngine;

    public class TalentLevelUpTimer : LevelUpTimerObject
    {
        public static readonly string LookupKey = LiteralDecryptor.Decrypt.DecryptLiteral(new byte[] { 42, 99, 20, 154, 50, 84, 144, 185, 49, 36, 66, 108, 49, 71, 76, 8, 251, 206, 243, 141, 0, 130, 153, 158, 236, 134, 204, 43, 236, 136, 46, 29, 2, 216, 126, 198, 196, 169, 151, 131, 149, 249, 183, 41, 90, 33, 45, 101, 208, 23, 72, 155, 25, 33, 77, 173, 111, 73, 30, 90, 12, 105, 250, 7, 145, 127, 175, 130, 90, 48, 159, 67, 43, 214, 254, 238, 80, 167, 163, 167, 116, 19, 228, 152, 246, 94, 118, 233, 23, 251, 108, 173, 15, 23, 123, 197, 44, 83, 158, 106, 146, 40, 121, 14, 222, 221, 227, 174, 132, 106, 7, 204, 180, 204, 197, 133, 4, 202, 143, 255, 58, 14, 55, 85, 47, 227, 32, 222 }, true);
        private int level;

        /// <summary>
        /// For example, level 3 yields the key LookupKey followed by "3". The level is also kept in
        /// Level, which is set only here.
        /// </summary>
        public TalentLevelUpTimer(StorageManager storage, TalentAsset talent, int level, TimerCondition condition, TimeSpan duration) : base(storage, talent, duration, LookupKey + level, condition, string.Empty)
        {
            this.Level = level;
        }

        // the talent's level is reached: LevelUpManager hands it on as OnSkillChanged (the upgrade notification)
        protected override void OnCompleteStarted()
        {
            // Completion is marked and announced as soon as the completion phase starts, with no
            // further checks.
            MarkCompleteAndNotify();
        }

        public int Level
        {
            get
            {
                return this.level;
            }
            private set
            {
                this.level = value;
            }
        }
    }
}
