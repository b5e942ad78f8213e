// Each test starts the game afresh, as the host does, over its own empty saved data.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Defense;
using Defense.Host;
using UnityEngine;
using Object = UnityEngine.Object;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Defense.Tests
{
    /// <summary>
    /// Tests never run in parallel, because the engine loop, the singletons, Console.Out and the
    /// environment are shared by the whole process.
    /// </summary>
    public abstract class GameTest : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder.
        /// </summary>
        protected readonly string DataPath = Path.Combine(Path.GetTempPath(), "defense-tests", Guid.NewGuid().ToString("N"));

        protected GameTest()
        {
            // The game must be booted before SkipTutorial reads the triggers through Data.
            Restart();
            if (TutorialDone)
                SkipTutorial();
        }

        /// <summary>A first start plays the tutorial level: the tests of the other screens start as a player who has played it.</summary>
        protected void SkipTutorial()
        {
            if (PlayerStateChecks.IsTriggered(Data.GetLevel0Trigger()))
            {
                PlayerStateChecks.FireTrigger(Data.GetLevel0Trigger());
                // and has seen the hints that its sword and the orc's diamond show once (a content window waits for a tap), and the
                // tip that world one's first level shows once two seconds in (the tests play that level as one who has played it)
                foreach (string hint in new[] { "SwordHint", "DiamondDrop", "LevelTip01" })
                    PlayerStateChecks.FireTrigger(Resources.Load<Defense.Core.Assets.ContentAsset>("Content/Contents/" + hint));
                // The fired triggers only take effect on a new start.
                Restart();
            }
        }

        /// <summary>Whether the test starts with the tutorial level played (its one-time trigger fired).</summary>
        protected virtual bool TutorialDone { get { return true; } }

        /// <summary>Starts the game again over the same saved data, as a player who quits and comes back.</summary>
        protected void Restart()
        {
            // The order matters: handlers and the text table are dropped, then the data path is
            // set, and Boot comes last so it reads this test's folder.
            EngineLoop.Reset();
            // a new start of the program: the level-up events' handlers of the progress manager that is gone, and the store's
            // listeners of the screens that are gone, go with it
            foreach (var handlers in new[] { Telravo.LevelUp.LevelUpEventManager.PrimaryHandlers, Telravo.LevelUp.LevelUpEventManager.SecondaryHandlers,
                Telravo.LevelUp.LevelUpEventManager.TertiaryHandlers, Telravo.LevelUp.LevelUpEventManager.QuaternaryHandlers,
                Telravo.LevelUp.LevelUpEventManager.QuinaryHandlers, Telravo.LevelUp.LevelUpEventManager.SenaryHandlers })
                handlers.RemoveAllListeners();
            Defense.IAP.PurchaseManager.PurchaseFinishedEvent.RemoveAllListeners();
            // and the texts it read, in its language
            typeof(Telravo.LocalizationManager).GetField("localizationTable", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
            Application.persistentDataPath = DataPath;
            Game.Boot();
        }

        /// <summary>Runs the host program over this test's saved data with the given input lines; its exit code and output.</summary>
        protected (int exitCode, string output) RunHost(string input)
        {
            var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Defense.Host.dll"))
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            // The host is a separate process, so it gets this test's folder through the
            // environment, not through persistentDataPath.
            start.Environment["DEFENSE_DATA"] = DataPath;
            using (Process host = Process.Start(start))
            {
                host.StandardInput.Write(input);
                // Closing input is how the host sees the end of its lines.
                host.StandardInput.Close();
                // Output is read to its end before WaitForExit, so a full output pipe cannot leave
                // both processes waiting on each other.
                string output = host.StandardOutput.ReadToEnd();
                host.WaitForExit();
                // Carriage returns are stripped so expected texts compare the same on every
                // platform.
                return (host.ExitCode, output.Replace("\r", ""));
            }
        }

        protected static Defense.LevelUp.LevelUpManager Progress { get { return Telravo.Singleton<Defense.LevelUp.LevelUpManager>.Instance2; } }

        protected static AssetDataBaseManager Data { get { return Telravo.Singleton<AssetDataBaseManager>.Instance2; } }

        protected static void Frames(int count)
        {
            for (int i = 0; i < count; i++)
                EngineLoop.Frame();
        }

        protected static Defense.LevelGame.LevelController Level { get { return Telravo.Singleton<Defense.LevelGame.LevelController>.Instance2; } }

        protected static Defense.LevelGame.HeroController Hero { get { return Object.FindObjectOfType<Defense.LevelGame.HeroController>(); } }

        /// <summary>The level is chosen (as its node on the map does) and the hub's play button starts it; runs until its hero stands.</summary>
        protected static void Play(string levelId)
        {
            // The id goes through the progress entry's linked asset, as a map node would choose
            // the level.
            Data.SetCurrentLevel2((Defense.Core.Assets.LevelAsset)Progress.GetLevelByAssetId(levelId).GetLinkedAsset());
            Defense.GUI.MainMenuGUI.PlayButton();
            // Health above zero means the hero is fully set up, not merely found.
            Until(() => Hero != null && Hero.Mechanic != null && Hero.Mechanic.Health > 0, 10);
            Frames(2);
        }

        /// <summary>Ends the level won with three stars (the console's levelresolve3), then runs what is given (at the level's end,
        /// before its window); runs until its win window shows.</summary>
        protected static Defense.GUI.WinGUIController Resolve(Action atTheEnd = null)
        {
            Game.Input("levelresolve3");
            atTheEnd?.Invoke();
            UntilTapping(() => Object.FindObjectOfType<Defense.GUI.WinGUIController>() != null, 20);
            return Object.FindObjectOfType<Defense.GUI.WinGUIController>();
        }

        /// <summary>Runs the game until the condition holds, for at most the seconds of game time given.</summary>
        protected static void Until(Func<bool> done, float seconds)
        {
            // The bound is game time, in frames: with a 0.02 s step, 10 s allows 500 frames.
            for (int i = 0; i < seconds / EngineLoop.FrameStep && !done(); i++)
                EngineLoop.Frame();
            // The time scale in the message shows when the game was left paused, for example by an
            // untapped window.
            Assert.True(done(), "not within " + seconds + " s, at " + Time.time + " s, time scale " + Time.timeScale);
        }

        /// <summary>As Until, with a tap on each content window that opens meanwhile (the window pauses the game until it is tapped).</summary>
        protected static void UntilTapping(Func<bool> done, float seconds)
        {
            // The tap comes before the check on each frame, so a window that opens cannot stall
            // the wait.
            Until(() => { if (Object.FindObjectOfType<Defense.GUI.AutomaticTutorialLauout>() != null) TapContentPopup(); return done(); }, seconds);
        }

        /// <summary>Lets the game run in real time (its timers watch the real clock) until the condition holds, for at most 3 seconds.</summary>
        protected static void RunUntil(Func<bool> condition)
        {
            // At most 150 sleeps of 20 ms, about 3 s of real time. This helper does not assert, so
            // callers check the result after it.
            for (int i = 0; i < 150 && !condition(); i++)
            {
                Thread.Sleep(20);
                Frames(1);
            }
        }

        /// <summary>What the game prints while the action runs.</summary>
        protected static string Printed(Action action)
        {
            TextWriter console = Console.Out;
            var screen = new StringWriter();
            Console.SetOut(screen);
            try
            {
                action();
            }
            finally
            {
                // Restored in finally, so a failing action does not leave later tests writing into
                // this writer.
                Console.SetOut(console);
            }
            return screen.ToString().Replace("\r", "");
        }

        /// <summary>Opens the Hero scene from the MainMenu, as its hub button does.</summary>
        protected static Defense.GUI.HeroGUIController OpenHero()
        {
            Object.FindObjectOfType<Defense.GUI.MainMenuGUI>().LevelSelectButton.OnPointerClick(null);
            Frames(2);
            Assert.Equal("Hero", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
            return Object.FindObjectOfType<Defense.GUI.HeroGUIController>();
        }

        /// <summary>The text of the open content popup (the game's content window); taps its button, then lets a frame run.</summary>
        protected static string TapContentPopup()
        {
            var popup = Object.FindObjectOfType<Defense.GUI.AutomaticTutorialLauout>();
            string text = popup.GetComponentInChildren<Defense.GUI.PresetContentController>().LabelText.text;
            popup.MainButton.OnPointerClick(null);
            // One frame lets the tapped window close before the caller goes on.
            EngineLoop.Frame();
            return text;
        }

        public void Dispose()
        {
            EngineLoop.Reset();
            // This deletes recursively. It throws if nothing ever created the folder.
            Directory.Delete(DataPath, true);
        }
    }
}
