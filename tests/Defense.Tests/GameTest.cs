// Each test starts the game afresh, as the host does, over its own empty saved data.
using System;
using System.IO;
using Defense.Host;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Defense.Tests
{
    public abstract class GameTest : IDisposable
    {
        protected readonly string DataPath = Path.Combine(Path.GetTempPath(), "defense-tests", Guid.NewGuid().ToString("N"));

        protected GameTest()
        {
            Restart();
        }

        /// <summary>Starts the game again over the same saved data, as a player who quits and comes back.</summary>
        protected void Restart()
        {
            EngineLoop.Reset();
            Application.persistentDataPath = DataPath;
            Game.Boot();
        }

        public void Dispose()
        {
            EngineLoop.Reset();
            Directory.Delete(DataPath, true);
        }
    }
}
