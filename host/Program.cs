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
            if (args.Contains("play-through"))
                Scenes.AddPlayThrough(typeof(Defense.RuntimeTests.RuntimerTestBehaviour));
            Game.Boot();
            string line;
            while (!EngineLoop.QuitRequested && (line = Console.ReadLine()) != null)
                Game.Input(line);
            Application.Quit();
            return 0;
        }
    }
}
