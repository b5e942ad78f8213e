/*
 * Console message severities, numbered 0 to 2: Log, Warning, Error.
 */
namespace Telravo.RuntimeConsole
{
    public enum ConsoleMessageType
    {
        Log,
        Warning,
        Error
    }
}
