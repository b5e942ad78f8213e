/*
 * Builds, from a level asset and a heroes asset, the records of prefabs that a level scene needs:
 * background, sky, hero, one record per timeline entry of each wave, and one per tower. The
 * constructor fills all of these at once. CollectAllObjects then flattens them into a single list.
 * Each record holds a prefab and an Instance slot, and this class never assigns that slot.
 */
using Defense.Core;
using Defense.Core.Assets;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Defense.LevelGame
{
    public class LevelScene
    {
        private SceneObject background;
        private SceneObject sky;
        private SceneObject hero;
        private Dictionary<WaveAsset, List<SceneObject>> waveObjects;
        private List<SceneObject> towers;

        public LevelScene(LevelAsset level, HeroesAsset heroes)
        {
            this.Background = new SceneObject(level.backroundPrefab.Value);
            this.Sky = new SceneObject(level.skyPrefab.Value);
            this.Hero = new SceneObject(heroes.prefab.Value);
            this.WaveObjects = new Dictionary<WaveAsset, List<SceneObject>>();
            // Only the first wave asset of each LevelWave is read. Level waves that share that
            // asset append to the same list: two level waves both starting with wave A, each with
            // 3 timeline entries, give 6 records under A.
            level.waves.ForEach(delegate (LevelWave levelWave)
            {
                // The key check keeps a repeated wave asset from replacing the records already
                // added for it.
                if (!this.WaveObjects.ContainsKey(levelWave.wave[0]))
                {
                    this.WaveObjects[levelWave.wave[0]] = new List<SceneObject>();
                }
                levelWave.wave[0].timelineGrafs.ForEach(delegate (TimelineGraf graf)
                {
                    if (graf.unit != null)
                    {
                        this.WaveObjects[levelWave.wave[0]].Add(new SceneObject(graf.unit.prefab.Value));
                    }
                    else
                    {
                        // Entries without a unit still get a record with a null prefab, so each
                        // timeline entry adds exactly one record.
                        this.WaveObjects[levelWave.wave[0]].Add(new SceneObject(null));
                    }
                });
            });
            this.Towers = new List<SceneObject>();
            // A null tower list leaves Towers empty rather than null, so CollectAllObjects can
            // walk it without a check.
            if (level.towers != null)
            {
                level.towers.ForEach(delegate (TowerAsset tower)
                {
                    this.Towers.Add(new SceneObject(tower.prefab.Value));
                });
            }
        }

        /// <summary>
        /// The order is background, sky, hero, then each wave's records in dictionary enumeration
        /// order, then towers. Null-prefab records are included, so a level with 2 timeline entries
        /// and 1 tower logs 6 objects.
        /// </summary>
        internal List<SceneObject> CollectAllObjects()
        {
            List<SceneObject> list = new List<SceneObject>();
            list.Add(this.Background);
            list.Add(this.Sky);
            list.Add(this.Hero);
            foreach (KeyValuePair<WaveAsset, List<SceneObject>> keyValuePair in this.WaveObjects)
            {
                keyValuePair.Value.ForEach(delegate (SceneObject sceneObject)
                {
                    list.Add(sceneObject);
                });
            }
            this.Towers.ForEach(delegate (SceneObject sceneObject)
            {
                list.Add(sceneObject);
            });
            Telravo.GameLog.Log("Creat Has {0} objects.", list.Count);
            return list;
        }

        internal Dictionary<WaveAsset, List<SceneObject>> WaveObjects
        {
            get
            {
                return this.waveObjects;
            }
            private set
            {
                this.waveObjects = value;
            }
        }

        internal SceneObject Background
        {
            get
            {
                return this.background;
            }
            private set
            {
                this.background = value;
            }
        }

        internal SceneObject Sky
        {
            get
            {
                return this.sky;
            }
            private set
            {
                this.sky = value;
            }
        }

        internal SceneObject Hero
        {
            get
            {
                return this.hero;
            }
            private set
            {
                this.hero = value;
            }
        }

        internal List<SceneObject> Towers
        {
            get
            {
                return this.towers;
            }
            private set
            {
                this.towers = value;
            }
        }

        public class SceneObject
        {
            internal GameObject Prefab;

            /// <summary>
            /// This class never assigns it, so it stays null until other code sets it.
            /// </summary>
            internal GameObject Instance;

            public SceneObject(GameObject prefab)
            {
                this.Prefab = prefab;
            }
        }
    }
}
