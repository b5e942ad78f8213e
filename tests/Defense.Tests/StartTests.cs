/*
 * Tests of the game's start and of its scene loading. They cover a first launch from cleared
 * PlayerPrefs, the Loader's switches between named scenes and back to the last one, and the
 * console host run on scripted input lines. The first two tests drive the engine loop in-process.
 * The last two use RunHost, which returns an exit code and the output to check.
 */
using System;
using Object = UnityEngine.Object;
using System.IO;
using System.Linq;
using Defense.GUI;
using Telravo;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Defense.Tests
{
    public class StartTests : GameTest
    {
        [Fact]
        public void TheGameStartsAtTheLoaderSceneAndLoadsTheProgressBeforeTheTutorialLevel()
        {
            // Clearing and saving PlayerPrefs after the reset makes Restart a first launch, which
            // shows the first-launch message and ends in the Level scene rather than the map.
            EngineLoop.Reset();
            PlayerPrefs.DeleteAll();
            PlayerPrefs.Save();
            string[] lines = Printed(Restart).Split('\n');
            // Only the scene headers and MessageText lines are compared, so any other output
            // between them does not matter.
            Assert.Equal(new[] { "== scene Loader ==", "[MessageText] Loading the game...", "[MessageText] Preparing the first launch...", "== scene Level ==" },
                lines.Where(l => l.StartsWith("==") || l.StartsWith("[MessageText]")));
            Assert.Equal("Level", SceneManager.GetActiveScene().name);
        }

        [Fact]
        public void TheLoaderLoadsScenesByNameAndGoesBackToTheLastOne()
        {
            Singleton<Loader>.Instance2.LoadSceneNotAsync(GameConfig.MainMenuSceneName, true);
            EngineLoop.Frame();
            Assert.Equal("MainMenu", Singleton<Loader>.Instance2.CurrentScene);

            Singleton<Loader>.Instance2.LoadSceneAsync(GameConfig.HeroSceneName, true);
            EngineLoop.Frame();
            Assert.Equal("Hero", SceneManager.GetActiveScene().name);

            // Going back from Hero returns to MainMenu, the scene loaded before it, and the
            // TimeManager must still be present afterwards.
            Singleton<Loader>.Instance2.LoadLastSceneNotAcync();
            EngineLoop.Frame();
            Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
            Assert.NotNull(Object.FindObjectOfType<TimeManager>());
        }

        [Fact]
        public void TheHostRunsThePlayersLinesAndEndsAtStop()
        {
            // help is entered twice but its marker is expected once, because stop ends the run
            // before the second help.
            var (exitCode, output) = RunHost("help\ntimemanagerdebug\npause\nplay\nstop\nhelp\n");

            Assert.Equal(0, exitCode);
            Assert.StartsWith("== scene Loader ==", output);
            Assert.Contains("[pause-] ", output);
            // pause then play set the time scale to 0 and then back to 1.
            Assert.Contains("Time Scale set: 0\nTime Scale set: 1\n", output);
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(output, @"\[help-\]"));
        }

        [Fact]
        public void ALevelStartedWhileTheFeedbackPanelPausesTheGameRunsOnceThePanelCloses()
        {
            // The feedback panel pauses the game. Once the level has started, closing the panel
            // with InfoBtn3 must let the first wave begin.
            var (exitCode, output) = RunHost("click FeedbackController.InfoBtn1\nclick MainMenuGUI.PlayButton\nframes 5\nclick FeedbackController.InfoBtn3\nwait 10\nstop\n");

            Assert.Equal(0, exitCode);
            Assert.Contains("== scene Level ==", output);
            Assert.Contains("... Wave Start ....", output);
        }
    }
}
