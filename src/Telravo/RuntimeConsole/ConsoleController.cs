using Telravo;



namespace Telravo.RuntimeConsole
{
	public class ConsoleController : Singleton<ConsoleController>
    {
    }
}
