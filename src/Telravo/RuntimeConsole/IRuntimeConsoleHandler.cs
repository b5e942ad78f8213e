/*
 * Supplies runtime console commands, handed over as a list from GetCommands.
 */
using System.Collections.Generic;

namespace Telravo.RuntimeConsole
{
    public interface IRuntimeConsoleHandler
    {
        List<ConsoleCommand> GetCommands();
    }
}
