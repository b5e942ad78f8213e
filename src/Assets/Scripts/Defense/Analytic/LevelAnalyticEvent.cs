using Defense.LevelGame;

namespace Defense.Analytic
{
    // a level ended (won or lost)
    public class LevelAnalyticEvent
    {
        private readonly LevelController level;

        public LevelAnalyticEvent(LevelController level)
        {
            this.level = level;
        }

        public override string ToString()
        {
            return "level ended " + level.LevelAsset.id + " stars " + level.Energy.GetValue();
        }
    }
}
