// Starts the game at its first scene and reads the player's input, one line at a time, until the
// game quits or the input ends.
using System;
using UnityEngine;

namespace Defense.Host
{
    public static class Program
    {
        public static int Main()
        {
            Game.Boot();
            string line;
            while (!EngineLoop.QuitRequested && (line = Console.ReadLine()) != null)
                Game.Input(line);
            Application.Quit();
            return 0;
        }
    }
}
