/*
 * Builds a new level asset from the profile's current level. It generates one wave per profile
 * wave count from a random source seeded by the profile's event seed, then clones the level and
 * swaps in those waves with random delays. Wave generation and delays draw from the same random
 * source in a fixed order, so a given seed and profile give the same level.
 */
using System.Collections.Generic;
using Defense;
using Defense.Generator;
using Defense.Core.Assets;
using System;
using Defense.LevelUp;
using UnityEngine;

namespace Defense
{
    public class GeneratorController : Telravo.Singleton<GeneratorController>
    {
        public LevelAsset GenerateLevel()
        {
            Defense.LevelUp.WaveProgressTimerObject LM = Telravo.Singleton<LevelUpManager>.Instance2.Profile;
            Defense.LevelUp.StarLevelUp presentLevel = Telravo.Singleton<LevelUpManager>.Instance2.GetLevelByAssetId(LM.CurrentLevelId);
            LevelAsset levelAssetm = presentLevel.GetLinkedAsset() as Defense.Core.Assets.LevelAsset;

            var levelGeneratorAsset = levelAssetm.generator;
            var random = new System.Random(LM.EventSeed);
            var levelWaves = new List<Generator.LevelWaveGenerator>();
            for (int i = 0; i < LM.WaveCount; i++)
            {
                // The per-index factor is scaled by energy, and the int cast at the next line
                // drops any fraction, so 1.5 × 3 = 4.5 becomes 4.
                var waveGeneratorKoef = AssetDataBaseManager.GetWaveGeneratorKoefByWaveIndex(i) * LM.EnergyValue;
                var currentWaveWrapper = new Generator.LevelWaveGenerator(levelGeneratorAsset, random, (int)waveGeneratorKoef);
                currentWaveWrapper.Generate();
                levelWaves.Add(currentWaveWrapper);
            }
            // The level is cloned, so clearing towers and replacing waves leaves the source asset
            // untouched.
            var newLevel = UnityEngine.Object.Instantiate(levelAssetm) as LevelAsset;
            newLevel.towers = null;
            // Delays are drawn only after every wave is generated. Each falls in
            // [timeBetweenWaveMin, timeBetweenWaveMax), since the upper bound of Next is
            // exclusive.
            var waves = levelWaves.ConvertAll(waveGenerator => new LevelWave 
                {
                    delay = random.Next(levelGeneratorAsset.timeBetweenWaveMin, levelGeneratorAsset.timeBetweenWaveMax),
                    wave = new List<WaveAsset> {waveGenerator.BuildWaveFromUnits()}
                });
            newLevel.waves = waves;
            Debug.Log("Generate Level " + LM.ToString());

            return newLevel;
        }

    }
}
