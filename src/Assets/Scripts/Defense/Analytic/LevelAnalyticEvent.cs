using Defense.LevelGame;

namespace Defense.Analytic
{
    // a level ended (won or lost)
    public class LevelAnalyticEvent : AnalyticEvent
    {
        public LevelAnalyticEvent(LevelController level) : base("level ended " + level.LevelAsset.id + " stars " + level.Energy.GetValue()) { }
    }
}
