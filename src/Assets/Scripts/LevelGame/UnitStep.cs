namespace Defense.LevelGame
{
    // a character state that the controllers enter and compare against, with nothing to do of its own
    public class UnitStep : ConditionBase
    {
    }
}
