using System;
using UnityEngine;
using Telravo.Soomla;
using Telravo.LevelUp;
using Defense.Core.Assets;

namespace Defense.LevelUp {
	/// <summary>
	/// Progress of one level: the best number of stars won, and its unlock (the gate condition of LevelUpObject,
	/// usually the previous level being completed). A level counts as completed once it was won.
	/// </summary>
	public class StarLevelUp : LevelUpObject
	{
		public static readonly string ObjectKey = "level";

		[SerializeField]
		private int stars;

		[NonSerialized]
		private WorldLevelUp world;

		// The init variants pass true and false for the same levels; nothing reads this flag.
		[NonSerialized]
		private bool flag;

		public StarLevelUp(StorageManager storageManager, LevelAsset asset, ConditionBase condition, WorldLevelUp world, bool flag) : base(storageManager, asset, condition, ObjectKey)
		{
			this.world = world;
			this.flag = flag;
		}

		/// <summary>The world the level belongs to.</summary>
		public WorldLevelUp GetAssignedContext()
		{
			return world;
		}

		public WorldLevelUp GetSourceValue()
		{
			return world;
		}

		/// <summary>True for the levels of a world's own chain, false for gate levels and the tutorial level.</summary>
		public bool IsReady
		{
			get { return flag; }
		}

		/// <summary>Stars won on this level (from the snapshot when useSnapshot and one was taken).</summary>
		public int GetStars(bool useSnapshot)
		{
			// The live count is returned when useSnapshot is false or no snapshot was taken.
			StarLevelUp snapshot = GetPreviousSnapshot() as StarLevelUp;
			if (useSnapshot && snapshot != null)
			{
				return snapshot.stars;
			}
			return stars;
		}

		/// <summary>
		/// Both wrappers return GetStars unchanged.
		/// </summary>
		public int GetStarCount(bool useSnapshot)
		{
			return GetStars(useSnapshot);
		}

		public int GetNextStarCount(bool useSnapshot)
		{
			return GetStars(useSnapshot);
		}

		/// <summary>Records a win with the given stars: keeps the best count, completes the level. True when the stars went up.</summary>
		public bool SetStarsAndReportGainSync(int value)
		{
			// Only a higher count is stored and saved: a best of 3 and a new win with 2 keep 3 and
			// return false.
			bool gain = value > stars;
			if (gain)
			{
				stars = value;
				SaveToNew();
			}
			// Completes the level on every call, even with 0 stars or no gain.
			MarkComplete();
			return gain;
		}
	}
}
