/*
 * Exercises the world map's nodes: level nodes that pick the current level only when the level is
 * open, key nodes that grant diamonds or ask for an ad, and a gate whose timer opens its levels.
 * Progress is changed directly through the LevelUpManager singleton, and the nodes are clicked
 * with a null pointer event.
 */
using System.Linq;
using Defense.Core.Assets;
using Defense.GUI;
using Defense.LevelUp;
using Telravo;
using UnityEngine;
using Xunit;

namespace Defense.Tests
{
    public class MapTests : GameTest
    {
        /// <summary>
        /// Single throws unless exactly one node on the map carries the id, so a missing or
        /// duplicated node fails the test.
        /// </summary>
        private static LevelNodeController Node(string levelId)
        {
            return Object.FindObjectsOfType<LevelNodeController>().Single(n => n.assetId == levelId);
        }

        [Fact]
        public void AnOpenLevelsNodeMakesItTheCurrentLevelAndALockedOneDoesNot()
        {
            AssetDataBaseManager data = Singleton<AssetDataBaseManager>.Instance2;
            // Two stars on the first level open level_01_04, while level_world2_2 stays locked.
            Singleton<LevelUpManager>.Instance2.GetLevelByAssetId("level_world1_1").SetStarsAndReportGainSync(2);

            Node("level_01_04").OnPointerClick(null);
            Assert.Equal("level_01_04", data.GetCurrentLevel().id);

            // Clicking a locked node leaves the current level unchanged.
            Node("level_world2_2").OnPointerClick(null);
            Assert.Equal("level_01_04", data.GetCurrentLevel().id);
        }

        [Fact]
        public void AFreeKeyOnTheMapAddsItsDiamondsAndAVideoKeyAsksForTheAd()
        {
            var progress = Singleton<LevelUpManager>.Instance2;
            var map = Singleton<MapController>.Instance2;
            GamesAsset games = Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset();
            int before = progress.GetPointsAvailable();

            KeyNode free = Object.Instantiate(map.KeyNodePrefab);
            free.SetAsset(games.keys.First(k => !k.adv));
            free.OnPointerClick(null);
            // The expected balance uses the first key without an ad, the same key the node was
            // given; First throws if no such key exists.
            Assert.Equal(before + games.keys.First(k => !k.adv).diamondCount, progress.GetPointsAvailable());

            KeyNode video = Object.Instantiate(map.KeyNodePrefab);
            video.SetAsset(games.keys.First(k => k.adv));
            video.OnPointerClick(null);
            Assert.NotNull(Object.FindObjectOfType<KeyGUIController>());
            // The video key only opens the ad window, so the balance still includes only the free
            // key's diamonds.
            Assert.Equal(before + games.keys.First(k => !k.adv).diamondCount, progress.GetPointsAvailable());
        }

        [Fact]
        public void AGatesTimerOpensItsLevelsOnceItIsOver()
        {
            var progress = Singleton<LevelUpManager>.Instance2;
            progress.GetLevelByAssetId("level_world1_1").SetStarsAndReportGainSync(1);
            progress.GetLevelByAssetId("level_01_04").SetStarsAndReportGainSync(1);
            GateTimerObject gate = progress.Buffs[0];
            StarLevelUp gateLevel = progress.GetLevelByAssetId("level_gate1_1");
            Assert.True(gate.IsGateOpenDefault(false));
            Assert.False(gateLevel.IsGateOpenDefault(false));

            // The gate level stays closed while the 0.2 s timer runs; sleeping 300 ms leaves a 100
            // ms margin, and one frame lets the game see that the timer is over.
            gate.StartTimer(System.TimeSpan.FromSeconds(0.2));
            Assert.False(gateLevel.IsGateOpenDefault(false));
            System.Threading.Thread.Sleep(300);
            EngineLoop.Frame();

            Assert.True(gateLevel.IsGateOpenDefault(false));
        }
    }
}
