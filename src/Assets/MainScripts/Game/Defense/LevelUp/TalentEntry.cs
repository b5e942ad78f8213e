using System;
using System.Collections.Generic;
using UnityEngine;
using Telravo.Soomla;
using Telravo.LevelUp;
using Defense.Core.Assets;

namespace Defense.LevelUp {
	/// <summary>
	/// Progress of one talent: one TalentLevelUpTimer per level of the asset, each unlocked by the timer of the level
	/// before it. The talent level is the number of timers that are over.
	/// </summary>
	public class TalentEntry : LevelUpObject
	{
		public static readonly string ObjectKey = "talent";

		[NonSerialized]
		private List<TalentLevelUpTimer> levels = new List<TalentLevelUpTimer>();

		public TalentEntry(StorageManager storageManager, TalentAsset asset) : base(storageManager, asset, null, ObjectKey)
		{
			// Null data gives a talent with no levels: GetLevel is 0 and GetLevelTimer is null.
			int count = asset.data == null ? 0 : asset.data.Count;
			TalentLevelUpTimer previous = null;
			for (int i = 0; i < count; i++)
			{
				// the time to reach level i is the game's talent timer of the level before it (talent_1_timer for the first)
				TimeSpan duration = Telravo.Singleton<AssetDataBaseManager>.Instance2.GetTalentTimer(i - 1).ToTimeSpan();
				// Level 0 has no condition; each later timer is gated by a TimerCondition on the
				// timer before it.
				TalentLevelUpTimer timer = new TalentLevelUpTimer(storageManager, asset, i, previous == null ? null : new TimerCondition(previous), duration);
				levels.Add(timer);
				previous = timer;
			}
		}

		/// <summary>Number of levels reached (timers that are over).</summary>
		public int GetLevel()
		{
			int level = 0;
			// Counts from the start and stops at the first timer not over: with 0 and 1 over and 2
			// running, the level is 2.
			while (level < levels.Count && levels[level].IsCompleted(false))
			{
				level++;
			}
			return level;
		}

		public int GetCurrentLevel()
		{
			return GetLevel();
		}

		/// <summary>Index in the asset's data of the last level reached; -1 when none is.</summary>
		public int GetLevelIndex()
		{
			return GetLevel() - 1;
		}

		public int GetTalentIndex()
		{
			return GetLevelIndex();
		}

		public Telravo.Serialized.Scriptable GetTalentAsset()
		{
			return GetLinkedAsset();
		}

		/// <summary>The timer of the next level, the one to start or running; null once every level is reached.</summary>
		public TalentLevelUpTimer GetLevelTimer()
		{
			int level = GetLevel();
			// A level equal to the count means every level is reached.
			return level < levels.Count ? levels[level] : null;
		}

		public TalentLevelUpTimer GetNextLevelData()
		{
			return GetLevelTimer();
		}

		/// <summary>The timer of the last level reached; null before the first level.</summary>
		public TalentLevelUpTimer GetCurrentLevelData()
		{
			int level = GetLevel();
			return level > 0 ? levels[level - 1] : null;
		}

		public TalentLevelUpTimer GetCurrentLevelTimer()
		{
			return GetCurrentLevelData();
		}

		/// <summary>Pays the next level's price in points and starts its timer, unless it runs already, every level is
		/// reached or the points are not enough.</summary>
		public void StartLevelUp()
		{
			TalentLevelUpTimer timer = GetLevelTimer();
			// The && order means points are spent only for an existing, unstarted timer; the price
			// comes from data[timer.Level], and a failed spend starts nothing.
			if (timer != null && !timer.IsStarted() && Telravo.Singleton<LevelUpManager>.Instance2.TrySpendPoints((GetLinkedAsset() as TalentAsset).data[timer.Level].price))
			{
				timer.Restart();
			}
		}
	}
}
