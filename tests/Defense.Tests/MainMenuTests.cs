/*
 * Drives the main menu hub through its buttons, the host's scripted input and a diamond-priced
 * button. Each check runs the real scenes and advances the engine one frame at a time with
 * EngineLoop.Frame, then reads the active scene or the player's diamond balance.
 */
using Defense.GUI;
using Telravo;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Defense.Tests
{
    public class MainMenuTests : GameTest
    {
        [Fact]
        public void EachHubButtonOpensItsScene()
        {
            var buttons = new (string button, string scene)[]
            {
                ("StartButton", "Chest"), ("ContinueButton", "Achive"), ("NewGameButton", "Talent"), ("ShopButton", "Mission"),
                ("LevelSelectButton", "Hero"), ("ProfileButton", "Everyplay"), ("BonusButton", "CardShop"),
            };
            foreach (var (button, scene) in buttons)
            {
                // Reloading the menu on every pass makes each button start from the hub rather
                // than from the scene the previous button opened.
                Singleton<Loader>.Instance2.LoadSceneNotAsync(GameConfig.MainMenuSceneName, true);
                EngineLoop.Frame();
                EngineLoop.Frame();
                // The button is read by field name through reflection, so if a field is renamed
                // GetField returns null and the next call throws.
                var hub = Object.FindObjectOfType<MainMenuGUI>();
                ((UnityEngine.UI.Button)typeof(MainMenuGUI).GetField(button).GetValue(hub)).onClick.Invoke();
                EngineLoop.Frame();
                Assert.Equal(scene, SceneManager.GetActiveScene().name);
            }
        }

        [Fact]
        public void TheBackKeyOnTheMapAsksAndTheExitDialogQuits()
        {
            // The trailing help line is a probe: if confirming the exit dialog quits the host,
            // help never runs and its output marker is absent.
            var (exitCode, output) = RunHost("click BackButtonController.BackButton\nclick ExitNotificationController.ConfirmButton\nhelp\n");

            Assert.Equal(0, exitCode);
            Assert.Contains("== scene MainMenu ==", output);
            Assert.DoesNotContain("[help-]", output);
        }

        [Fact]
        public void ADiamondPriceIsPaidOnlyWhenThePlayerHasTheDiamonds()
        {
            var progress = Singleton<Defense.LevelUp.LevelUpManager>.Instance2;
            var button = new GameObject("SpeedUp").AddComponent<DiamondButton>();
            button.LevelText = button.gameObject.AddComponent<UnityEngine.UI.Text>();
            int paid = 0;
            // With 10 diamonds, the 25 price fails and the balance stays 10; the later 4 price is
            // paid after confirmation, leaving 10 - 4 = 6.
            progress.AddTalentPoints(10);

            button.SetAsset(25, price => paid = price);
            button.OnPointerClick(null);
            EngineLoop.Frame();

            Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
            // Tapping the shortage popup is what moves the player to the Diamonds scene checked
            // below; until then the menu stays active.
            Assert.Equal("Not enough diamonds.", TapContentPopup());
            Assert.Equal(10, progress.GetPointsAvailable());
            Assert.Equal(0, paid);
            Assert.Equal("Diamonds", SceneManager.GetActiveScene().name);

            button = new GameObject("SpeedUp").AddComponent<DiamondButton>();
            button.SetAsset(4, price => paid = price);
            button.OnPointerClick(null);

            // Nothing is paid before the confirmation popup is tapped.
            Assert.Equal(0, paid);
            Assert.Equal("Spend diamonds?", TapContentPopup());
            Assert.Equal(6, progress.GetPointsAvailable());
            Assert.Equal(4, paid);
        }
    }
}
