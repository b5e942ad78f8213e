// the contract of an action script: ActionController starts it with the event's argument
public interface IScriptedAction
{
    void Begine(string argument);
}
