using Defense.LevelGame;

namespace Defense.Analytic
{
    // a level completed with its stars
    public class LevelCompletedEvent : AnalyticEvent
    {
        public LevelCompletedEvent(LevelController level) : base("level completed " + level.LevelAsset.id + " stars " + level.Energy.GetValue()) { }
    }
}
