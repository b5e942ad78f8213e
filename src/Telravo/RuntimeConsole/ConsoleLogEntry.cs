/*
 * Message kind plus text; ConsoleController appends one to Log per Unity log message.
 */
namespace Telravo.RuntimeConsole {
	public struct ConsoleLogEntry
    {
        public ConsoleMessageType Kind;
        public string Message;

        public ConsoleLogEntry(ConsoleMessageType kind, string message)
        {
            Kind = kind;
            Message = message;
        }
    }
}
