using Defense.Core.Assets;
using Defense.GUI;
using Telravo;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

namespace Defense.Tests
{
    public class Issue27HighlightTests : GameTest
    {
        [Fact]
        public void AContentStepNamingAControlClicksItThroughItsHighlight()
        {
            Progress.ApplyReward(Resources.Load<RewardAsset>("Content/Rewards/AmuletSlot1"), false);
            Data.SetCurrentLevel2((LevelAsset)Progress.GetLevelByAssetId("level_world1_2").GetLinkedAsset());
            MainMenuGUI.PlayButton();
            Until(() => GameObject.Find("Macross Defense.Macros.AmuletMacros") != null, 10);
            Singleton<Loader>.Instance2.LoadSceneNotAsync(GameConfig.MainMenuSceneName, true);
            Frames(3);
            OpenHero();
            Frames(2);

            var window = Object.FindObjectOfType<AutomaticTutorialLauout>();
            Assert.NotNull(window.transform.Find("PrimaryArrow(Clone)"));
            window.MainButton.onClick.Invoke();
            Frames(2);
            Assert.Equal("Amulets", SceneManager.GetActiveScene().name);
        }
    }
}
