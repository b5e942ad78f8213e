using System.Linq;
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
            Play("level_world1_1");
            Until(() => GameObject.Find("Macross Defense.Macros.ItemAndWeaponMacros") != null, 10);
            Singleton<Loader>.Instance2.LoadSceneNotAsync(GameConfig.HeroSceneName, true);
            Frames(3);

            var window = Object.FindObjectOfType<AutomaticTutorialLauout>();
            Assert.NotNull(window.transform.Find("PrimaryArrow(Clone)"));
            window.MainButton.onClick.Invoke();
            Frames(3);
            Assert.Equal("Item", SceneManager.GetActiveScene().name);
            Object.FindObjectsOfType<ItemContainerGUIController>().First(item => item.name == "item_health_potion").SelectButton();
            Assert.Equal("The item is chosen: the hero takes it into battle.", TapContentPopup());
        }
    }
}
