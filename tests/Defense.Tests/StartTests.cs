using System.Diagnostics;
using System.IO;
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
        public void TheGameStartsAtTheLoaderSceneWhichShowsLoadingTexts()
        {
            Assert.Equal("Loader", SceneManager.GetActiveScene().name);
            Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
            var loading = Object.FindObjectOfType<MainLoadingController>();
            Assert.False(loading.LoadingPanel.activeSelf);

            GuiMessenger.SetLoadingText("loading@resources", string.Empty);

            Assert.Equal("Loading the game...", loading.MessageText.text);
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

            Singleton<Loader>.Instance2.LoadLastSceneNotAcync();
            EngineLoop.Frame();
            Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
            Assert.NotNull(Object.FindObjectOfType<TimeManager>());
        }

        [Fact]
        public void TheHostRunsThePlayersLinesAndEndsAtStop()
        {
            var start = new ProcessStartInfo("dotnet", Path.Combine(System.AppContext.BaseDirectory, "Defense.Host.dll"))
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            start.Environment["DEFENSE_DATA"] = DataPath;
            using Process host = Process.Start(start);
            host.StandardInput.Write("help\ntimemanagerdebug\npause\nplay\nstop\nhelp\n");
            host.StandardInput.Close();
            string output = host.StandardOutput.ReadToEnd();
            host.WaitForExit();

            Assert.Equal(0, host.ExitCode);
            Assert.StartsWith("== scene Loader ==", output);
            Assert.Contains("[pause-] ", output);
            Assert.Contains("Time Scale set: 0\nTime Scale set: 1\n", output.Replace("\r", ""));
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(output, @"\[help-\]"));
        }
    }
}
