// Starts the game at its first scene and reads the player's input, one line at a time, until the
// game quits or the input ends. The start argument `play-through` makes it the test build, whose Loader
// scene holds the automatic play-through.
using System;
using System.Linq;
using UnityEngine;

namespace Defense.Host
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            // by name while RuntimerTestBehaviour is left out of the build (it needs Chits): typeof(RuntimerTestBehaviour) once it builds
            if (args.Contains("play-through"))
                Scenes.AddPlayThrough(typeof(Telravo.Loader).Assembly.GetType("Defense.RuntimeTests.RuntimerTestBehaviour", true));
            Game.Boot();
            string line;
            while (!EngineLoop.QuitRequested && (line = Console.ReadLine()) != null)
                Game.Input(line);
            Application.Quit();
            return 0;
        }
    }
}
