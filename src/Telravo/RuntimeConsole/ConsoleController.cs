using Telravo;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


namespace Telravo.RuntimeConsole
{
	public class ConsoleController : Singleton<ConsoleController>
    {
        private readonly GameConsoleCommands gameCommands = new GameConsoleCommands();

        public readonly List<ConsoleLogEntry> Log = new List<ConsoleLogEntry>();

        // the handlers that are no MonoBehaviour (LevelDebugCommands): they add themselves while they live
        public static readonly List<IRuntimeConsoleHandler> Handlers = new List<IRuntimeConsoleHandler>();

        private void Awake()
        {
            DontDestroyOnLoad(gameObject);
            Application.logMessageReceived += OnLogMessage;
        }

        private void OnDestroy()
        {
            Application.logMessageReceived -= OnLogMessage;
        }

        public List<ConsoleCommand> GetCommands()
        {
            var handlers = new List<IRuntimeConsoleHandler> { gameCommands };
            handlers.AddRange(FindObjectsOfType<MonoBehaviour>().OfType<IRuntimeConsoleHandler>());
            handlers.AddRange(Handlers);
            return handlers.SelectMany(handler => handler.GetCommands()).ToList();
        }

        public void Execute(string line)
        {
            string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                return;
            ConsoleCommand command = GetCommands().FirstOrDefault(c => string.Equals(c.Name, words[0], StringComparison.OrdinalIgnoreCase));
            if (command == null)
            {
                Debug.LogError("Unknown command: " + words[0]);
                return;
            }
            command.Handler(words.Skip(1).ToArray());
        }

        private void OnLogMessage(string message, string stackTrace, LogType type)
        {
            Log.Add(new ConsoleLogEntry(type == LogType.Log ? ConsoleMessageType.Log : type == LogType.Warning ? ConsoleMessageType.Warning : ConsoleMessageType.Error, message));
        }
    }
}
