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
        private static LevelNodeController Node(string levelId)
        {
            return Object.FindObjectsOfType<LevelNodeController>().Single(n => n.assetId == levelId);
        }

        [Fact]
        public void AnOpenLevelsNodeMakesItTheCurrentLevelAndALockedOneDoesNot()
        {
            AssetDataBaseManager data = Singleton<AssetDataBaseManager>.Instance2;
            Singleton<LevelUpManager>.Instance2.GetLevelByAssetId("level_world1_1").SetStarsAndReportGainSync(2);

            Node("level_world1_2").OnPointerClick(null);
            Assert.Equal("level_world1_2", data.GetCurrentLevel().id);

            Node("level_world2_2").OnPointerClick(null);
            Assert.Equal("level_world1_2", data.GetCurrentLevel().id);
        }
    }
}
