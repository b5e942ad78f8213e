using Defense.Host;
using Defense.RuntimeTests;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace Defense.Tests
{
    public class Issue22mTests : GameTest
    {
        protected override bool TutorialDone { get { return false; } }

        [Fact]
        public void ThePlayThroughTapsTheTutorialsContentWindowsAndPlaysItToItsEnd()
        {
            SceneObject[] loader = Scenes.Table["Loader"];
            Scenes.AddPlayThrough(typeof(RuntimerTestBehaviour));
            try
            {
                Restart();
                var playThrough = Object.FindObjectOfType<RuntimerTestBehaviour>();
                try
                {
                    // the tutorial's steps and its troll's rune each open a window that pauses the level until it is tapped
                    Until(() => !PlayerStateChecks.IsTriggered(Data.GetLevel0Trigger()), 90);
                    Assert.Null(Object.FindObjectOfType<Defense.GUI.AutomaticTutorialLauout>());
                }
                finally
                {
                    PlayThroughTests.RemoveListeners(playThrough);
                }
            }
            finally
            {
                Scenes.Table["Loader"] = loader;
            }
        }
    }
}
