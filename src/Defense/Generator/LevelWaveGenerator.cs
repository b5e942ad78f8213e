/*
 * Builds one randomized enemy wave whose total unit power approaches the Difficulty budget.
 * Generate fills the unit list with weighted random picks from unlocked units that fit the
 * remaining budget. It then swaps out the weakest picked units while the leftover budget exceeds
 * the weakest unit's power, spreads units evenly over positions 0–100 on random lines, and jitters
 * those positions with Perlin noise. BuildWaveFromUnits turns the list that Generate produced into
 * a WaveAsset timeline.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Defense.Core.Assets;
using Defense.LevelUp;
using Telravo;
using UnityEngine;

namespace Defense.Generator
{
	public class LevelWaveGenerator : LevelGeneratorBase
	{
		/// <summary>
		/// Serves both as the wave duration and, divided by unitTimeDistance, as the cap on initial
		/// picks.
		/// </summary>
		private int waveTime;

		private List<Defense.Core.Assets.GeneratorUnit> units;

		private List<Defense.Core.Assets.GeneratorUnit> allowedUnits;

		private Defense.Core.Assets.GeneratorUnit GetWeakestUnit()
		{
			List<Defense.Core.Assets.GeneratorUnit> list = levelAsset.generatorUnits.OrderBy((Defense.Core.Assets.GeneratorUnit generatorUnit) => generatorUnit.Power).ToList();
			return list[0];
		}

		public Defense.Core.Assets.WaveAsset BuildWaveFromUnits()
		{
			Defense.Core.Assets.WaveAsset waveAsset = ScriptableObject.CreateInstance<Defense.Core.Assets.WaveAsset>();
			waveAsset.timelineGrafs = new List<Defense.Core.Assets.TimelineGraf>();
			waveAsset.time = waveTime;
			List<Defense.Core.Assets.GeneratorUnit> source = units;
			// Only the first unitAsset of each unit is used, and list order becomes timeline
			// order.
			List<Defense.Core.Assets.TimelineGraf> timelineGrafs = source.ConvertAll((Defense.Core.Assets.GeneratorUnit generatorUnit) => new Defense.Core.Assets.TimelineGraf(generatorUnit.unitAsset[0], generatorUnit.line, generatorUnit.position));
			waveAsset.timelineGrafs = timelineGrafs;
			return waveAsset;
		}

		private List<Defense.Core.Assets.GeneratorUnit> AllowedUnits
		{
			get
			{
				// Filled once on first access, so units unlocked later are not seen by this
				// generator.
				return allowedUnits ?? (allowedUnits = levelAsset.generatorUnits.FindAll(IsUnlockedUnit));
			}
		}

		private int RandomLine()
		{
			// Random.Next excludes the upper bound, so the line is 2, 3 or 4.
			return random.Next(2, 5);
		}

		protected override int ComputeCachedSize()
		{
			List<Defense.Core.Assets.GeneratorUnit> source = levelAsset.generatorUnits.OrderBy((Defense.Core.Assets.GeneratorUnit generatorUnit) => (Defense.Core.Assets.SortableUnit)generatorUnit, new Defense.Core.Assets.RankComparer()).ToList();
			// Returns the power of whichever unit RankComparer ranks first, which need not be the
			// lowest power.
			return source[0].Power;
		}

		private static bool IsUnlockedUnit(Defense.Core.Assets.GeneratorUnit generatorUnit)
		{
			return Singleton<LevelUpManager>.Instance2.Profile.UnitCollection.Contains(generatorUnit.unitAsset[0].id);
		}

		public override void Generate()
		{
			// The cast truncates: a waveTime of 62 with a unitTimeDistance of 5 allows at most 12
			// picks.
			int num = (int)(waveTime / levelAsset.unitTimeDistance);
			for (int i = 0; i < num; i++)
			{
				Defense.Core.Assets.GeneratorUnit generatorUnit = PickUnit();
				// Entries with a null unitAsset are not added.
				if (generatorUnit.unitAsset != null)
				{
					units.Add(generatorUnit);
				}
				if (Size >= Difficulty)
				{
					break;
				}
			}
			List<Defense.Core.Assets.GeneratorUnit> obj;
			// The weakest unit is taken from all generatorUnits, not only the unlocked ones.
			while (Difficulty - Size > GetWeakestUnit().Power)
			{
				obj = units.OrderBy((Defense.Core.Assets.GeneratorUnit unit) => unit.Power).ToList();
				Defense.Core.Assets.GeneratorUnit targetUnit = obj[0];
				// Removes the last occurrence of that weakest unit. PickUnit then sees a budget
				// that includes the removed unit's power.
				int num2 = units.FindLastIndex((Defense.Core.Assets.GeneratorUnit unit) => unit.Equals(targetUnit));
				units.RemoveAt(num2);
				Defense.Core.Assets.GeneratorUnit generatorUnit2 = PickUnit();
				if (generatorUnit2.Power == targetUnit.Power)
				{
					units.Insert(0, generatorUnit2);
					units.Insert(0, generatorUnit2);
				}
				else
				{
					units.Add(generatorUnit2);
				}
			}
			// For example, 4 units get spacing 25 and positions 0, 25, 50 and 75.
			float num3 = 100f / units.Count;
			for (int j = 0; j < units.Count; j++)
			{
				Defense.Core.Assets.GeneratorUnit generatorUnit3 = units[j];
				generatorUnit3.position = num3 * (float)j;
				generatorUnit3.line = RandomLine();
				units[j] = generatorUnit3;
			}
			for (int k = 0; k < units.Count; k++)
			{
				Defense.Core.Assets.GeneratorUnit generatorUnit4 = units[k];
				float noise = Mathf.PerlinNoise(generatorUnit4.position * 0.123f, random.Next(0, 10));
				// Noise above 0.5 shifts the position forward and noise at or below 0.5 shifts it
				// back. With a noiseScaler of 10, noise 0.7 gives +7 and noise 0.3 gives −3.
				float num4 = ((!(noise > 0.5f)) ? ((0f - levelAsset.noiseScaler) * noise) : (levelAsset.noiseScaler * noise));
				float num5 = generatorUnit4.position + num4;
				generatorUnit4.position = Mathf.Clamp(num5, 0f, 100f);
				units[k] = generatorUnit4;
			}
		}

		protected override int ComputeSize()
		{
			int total = 0;
			units.ForEach(delegate(Defense.Core.Assets.GeneratorUnit generatorUnit)
			{
				total += generatorUnit.Power;
			});
			return total;
		}

		public LevelWaveGenerator(Defense.Core.Assets.LevelGeneratorAsset levelAsset, System.Random random, int difficulty)
			: base(levelAsset, random, difficulty)
		{
			units = new List<Defense.Core.Assets.GeneratorUnit>();
			// The upper bound is exclusive, so maxWaveTime itself is never chosen.
			waveTime = random.Next(levelAsset.minWaveTime, levelAsset.maxWaveTime);
		}

		private Defense.Core.Assets.GeneratorUnit PickUnit()
		{
			Defense.Core.Assets.GeneratorUnit result = default(Defense.Core.Assets.GeneratorUnit);
			float remainingBudget = Difficulty - Size;
			// Only unlocked units whose power fits the remaining budget are candidates. If none
			// fit, default(GeneratorUnit) is returned.
			List<Defense.Core.Assets.GeneratorUnit> list = AllowedUnits.FindAll((Defense.Core.Assets.GeneratorUnit generatorUnit) => generatorUnit.Power <= remainingBudget);
			if (list != null && list.Count != 0)
			{
				return WeightedPicker.PickWeighted(list, random);
			}
			return result;
		}
	}
}
