// the other name the action scripts use for IScriptedAction
public interface IActionScript : IScriptedAction
{
}
