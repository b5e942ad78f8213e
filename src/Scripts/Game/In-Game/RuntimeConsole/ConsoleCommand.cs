/*
 * Holds one runtime console command: its name, description, argument names, and a handler that
 * takes a string array.
 */
using System;


namespace Telravo.RuntimeConsole
{
    public class ConsoleCommand
    {
        public Action<string[]> Handler;
        public string Name;
        public string Description;
        public string[] Arguments;


        public override string ToString()
        {
            string joined = string.Join("-", Arguments);
            // The arguments follow the name, so "spawn", "x", "y" and "Spawns" give "[spawn-x-y]
            // Spawns", and with no arguments the result is "[spawn-] Spawns".
            return string.Format("[{0}-{2}] {1}", (object)this.Name, (object)this.Description, (object)joined);
        }

        public ConsoleCommand(string name, string description, Action<string[]> handler, params string[] arguments)
        {
            this.Name = name;
            this.Description = description;
            this.Handler = handler;
            this.Arguments = arguments;
        }
    }
}
