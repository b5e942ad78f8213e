/*
 * Checks the runtime console: that it finds handlers among live components and passes them a
 * command's arguments, logs unknown commands as errors, lists commands under help, and pauses and
 * resumes game time through the TimeManager.
 */
using System.Collections.Generic;
using System.Linq;
using Telravo;
using Telravo.RuntimeConsole;
using UnityEngine;
using Xunit;

namespace Defense.Tests
{
    public class ConsoleTests : GameTest
    {
        /// <summary>
        /// Records the arguments of each echo call, so the test can see what the console passed.
        /// </summary>
        private class EchoHandler : MonoBehaviour, IRuntimeConsoleHandler
        {
            public readonly List<string[]> Calls = new List<string[]>();

            public List<ConsoleCommand> GetCommands()
            {
                return new List<ConsoleCommand> { new ConsoleCommand("echo", "repeats", args => Calls.Add(args), "text") };
            }
        }

        private static ConsoleController Console { get { return Singleton<ConsoleController>.Instance2; } }

        [Fact]
        public void ATypedCommandRunsItsHandlerWithItsArguments()
        {
            // Adding the component to a live object is enough for the console to reach it; nothing
            // else registers it.
            var handler = new GameObject("echo").AddComponent<EchoHandler>();

            // Upper case and a double space: the single call with one and two shows that the name
            // matched regardless of case and that the empty piece was dropped.
            Console.Execute("ECHO  one two");

            Assert.Equal(new[] { "one", "two" }, Assert.Single(handler.Calls));
        }

        [Fact]
        public void AnUnknownCommandIsLoggedAsAnError()
        {
            Console.Execute("nosuchcommand 1");

            ConsoleLogEntry last = Console.Log.Last();
            Assert.Equal(ConsoleMessageType.Error, last.Kind);
            Assert.Contains("nosuchcommand", last.Message);
        }

        [Fact]
        public void HelpListsTheCommandsOfEveryLiveHandler()
        {
            Console.Execute("help");

            var logged = Console.Log.Select(e => e.Message).ToList();
            foreach (string name in new[] { "restart", "pause", "play", "stop", "help", "timemanagerinfo", "fpsenable" })
                Assert.Contains(logged, m => m.StartsWith("[" + name + "-"));
        }

        [Fact]
        public void PauseAndPlayStopAndRestartGameTimeThroughTheTimeManager()
        {
            var paused = new List<bool>();
            TimeManager.PauseChanged.AddListener(paused.Add);

            Console.Execute("pause");
            float before = Time.time;
            // One frame while paused: the time scale is 0 and the game time stays where it was.
            EngineLoop.Frame();
            Assert.Equal(0f, Time.timeScale);
            Assert.Equal(before, Time.time);

            Console.Execute("play");
            Assert.Equal(1f, Time.timeScale);
            Assert.Equal(new[] { true, false }, paused);
            // The event is static, so the listener is removed before another test runs.
            TimeManager.PauseChanged.RemoveListener(paused.Add);
        }

        [Fact]
        public void TimeManagerInfoShowsTheSleepSetting()
        {
            Console.Execute("timemanagerinfo");

            Assert.Equal("SystemSetting", Console.Log.Last().Message);
        }
    }
}
