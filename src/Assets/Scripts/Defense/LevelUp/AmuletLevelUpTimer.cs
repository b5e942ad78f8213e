/*
 * Tracks a timed amulet upgrade for one level, keeping that level and a timer condition that
 * points back at this object. The constructor gives the base class a zero duration and a storage
 * key made by appending the level to a shared prefix. That way each level of an amulet stores its
 * state under its own key. All of the level accessors return the same stored field.
 */
using UnityEngine;
using Defense.Core.Assets;

namespace Defense.LevelUp
{
    public class AmuletLevelUpTimer : Telravo.LevelUp.LevelUpTimerObject
    {
        /// <summary>
        /// Set only by the constructor, so it stays fixed for the object's lifetime.
        /// </summary>
        private int level;

        internal int Level
		{
			get
			{
				return level;
			}
			private set
			{
			    level = value;
			}
		}

        /// <summary>
        /// This accessor and every one that follows return the same value as the Level property.
        /// </summary>
        internal int GetLevelValue()
        {
            return level;
        }

        internal int GetLevelAmount()
        {
            return level;
        }

        internal int GetLevelBound()
        {
            return level;
        }

        internal int GetLevelRange()
        {
            return level;
        }

        internal int GetLevelSum()
        {
            return level;
        }

        internal int GetLevelNumber()
        {
            return level;
        }

        internal int GetLevelHeight()
        {
            return level;
        }

        internal int GetLevelDepth()
        {
            return level;
        }

        internal int GetLevelWidth()
        {
            return level;
        }

        internal int GetLevelMeasure()
        {
            return level;
        }

        internal int GetLevelWeight()
        {
            return level;
        }

        internal int GetLevelTarget()
        {
            return level;
        }

        internal int GetLevelGoal()
        {
            return level;
        }

        internal int GetLevelReward()
        {
            return level;
        }

        internal int GetLevelCost()
        {
            return level;
        }

        internal int GetLevelUnit()
        {
            return level;
        }

        internal int GetLevelPower()
        {
            return level;
        }

        internal int GetLevelDelay()
        {
            return level;
        }

        internal int GetLevelPeriod()
        {
            return level;
        }

        internal int GetLevelSize()
        {
            return level;
        }

        /// <summary>
        /// Shared prefix of the per-level storage key, built once when the type is first used.
        /// </summary>
        public static readonly string AmuletTimerKey = LiteralDecryptor.Decrypt.DecryptLiteral(new byte[]{17, 24, 94, 73, 145, 46, 96, 132, 191, 34, 131, 83, 156, 197, 3, 245, 131, 1, 192, 53, 221, 54, 173, 132, 160, 205, 68, 192, 217, 8, 179, 117, 238, 230, 29, 157, 54, 10, 224, 246, 130, 21, 93, 70, 14, 214, 176, 33, 196, 71, 74, 241, 219, 69, 16, 75, 101, 156, 121, 89, 233, 22, 160, 222, 8, 41, 222, 188, 179, 165, 215, 91, 72, 109, 115, 243, 163, 199, 218, 253, 188, 102, 59, 232, 59, 138, 24, 124, 169, 125, 192, 34, 21, 5, 59, 226, 107, 229, 255, 121, 38, 171, 145, 184, 0, 221, 170, 192, 208, 61, 184, 201, 153, 252, 117, 64, 240, 190, 124, 49, 234, 134, 75, 33, 60, 195, 153, 173}, true);
        /// <summary>
        /// With level 3, the base class receives the prefix followed by "3"; distinct integer
        /// levels give distinct strings, so each level gets its own storage key.
        /// </summary>
        public AmuletLevelUpTimer(
            Telravo.Soomla.StorageManager storageManager,
            Defense.Core.Assets.AmuletAsset asset,
            int level) :
            base(
                storageManager,
                asset,
                System.TimeSpan.Zero,
                AmuletTimerKey + level
                )
        {
            Level = level;
            // The condition is built from this object, which the base-constructor arguments cannot
            // reference, so it is assigned here after the base constructor has run.
            gate = new Telravo.LevelUp.TimerCondition(this);
        }
    }
}
