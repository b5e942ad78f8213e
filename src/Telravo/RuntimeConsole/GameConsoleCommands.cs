/*
 * Supplies the console's built-in commands. Each is a static ConsoleCommand whose handler ignores
 * its arguments: pause and play forward to the TimeManager singleton, stop quits the application,
 * and help lists the commands ConsoleController gathers.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Linq;

namespace Telravo.RuntimeConsole
{
    public class GameConsoleCommands:IRuntimeConsoleHandler
    {
        private static ConsoleCommand restartCommand = new ConsoleCommand("restart", "Перезапуск игры", RestartGame, new string[0]);
        private static ConsoleCommand pauseCommand = new ConsoleCommand("pause", "Пауза игры", Pause, new string[0]);
        private static ConsoleCommand playCommand = new ConsoleCommand("play", "Продолжить игру", Play, new string[0]);
        private static ConsoleCommand stopCommand = new ConsoleCommand("stop", "Остановить игру", Stop, new string[0]);
        private static ConsoleCommand helpCommand = new ConsoleCommand("help", "Все команды консоли", Help, new string[0]);

		/// <summary>
		/// Returns a fresh list each call, so callers may change it without touching the shared
		/// static commands.
		/// </summary>
		public List<ConsoleCommand> GetCommands()
        {
            return new List<ConsoleCommand>()
            {
               restartCommand,
               pauseCommand,
               playCommand,
               stopCommand,
               helpCommand
            };
        }

        /// <summary>
        /// Destroys every active GameObject in all loaded scenes, including those kept by
        /// DontDestroyOnLoad, then loads the scene at build index 0.
        /// </summary>
        public static void RestartGame(string[] args)
        {
            GameObject[] gameObjects = UnityEngine.Object.FindObjectsOfType<GameObject>();

            foreach (GameObject gameObject in gameObjects)
            {
                UnityEngine.Object.Destroy(gameObject);
            }

            SceneManager.LoadScene(0);
        }

		private static void Play(string[] args)
		{
			Singleton<TimeManager>.Instance2.Pause(false);
		}

		private static void Help(string[] args)
		{
			// Commands are grouped by name so that one offered by several handlers is logged once;
			// each Debug.Log line also lands in ConsoleController.Log.
			foreach (ConsoleCommand command in Singleton<ConsoleController>.Instance2.GetCommands().GroupBy(c => c.Name).Select(g => g.First()))
				Debug.Log(command);
		}

		private static void Pause(string[] args)
		{
			Singleton<TimeManager>.Instance2.Pause(true);
		}

		private static void Stop(string[] args)
		{
			Application.Quit();
		}
	}
}
