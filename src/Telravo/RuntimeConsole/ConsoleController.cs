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
            // The log event is static; unhooking stops Unity calling a destroyed controller.
            Application.logMessageReceived -= OnLogMessage;
        }

        public List<ConsoleCommand> GetCommands()
        {
            // The built-in commands come first, so help lists them before the scene's.
            var handlers = new List<IRuntimeConsoleHandler> { gameCommands };
            // a handler that has switched its own object off (HUDFPS's fpsdisable) still answers
            handlers.AddRange(FindObjectsOfType<MonoBehaviour>(true).OfType<IRuntimeConsoleHandler>());
            handlers.AddRange(Handlers);
            // The list is rebuilt on every call, so handlers created or destroyed since are seen
            // at once.
            return handlers.SelectMany(handler => handler.GetCommands()).ToList();
        }

        public void Execute(string line)
        {
            // A null separator splits on any whitespace, so "  pause  " yields just "pause" and
            // blank input does nothing.
            string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                return;
            // each handler that has a command of that name answers it (the drop and the soul rollers both answer dropchance)
            List<ConsoleCommand> commands = GetCommands().FindAll(c => string.Equals(c.Name, words[0], StringComparison.OrdinalIgnoreCase));
            if (commands.Count == 0)
            {
                Debug.LogError("Unknown command: " + words[0]);
                return;
            }
            foreach (ConsoleCommand command in commands)
                command.Handler(words.Skip(1).ToArray());
        }

        private void OnLogMessage(string message, string stackTrace, LogType type)
        {
            // Assert and Exception are both recorded as Error.
            Log.Add(new ConsoleLogEntry(type == LogType.Log ? ConsoleMessageType.Log : type == LogType.Warning ? ConsoleMessageType.Warning : ConsoleMessageType.Error, message));
        }
    }
}
