using Defense.LevelGame;

namespace Defense.Analytic
{
    // a level completed with its stars
    public class LevelCompletedEvent
    {
        private readonly LevelController level;

        public LevelCompletedEvent(LevelController level)
        {
            this.level = level;
        }

        public override string ToString()
        {
            return "level completed " + level.LevelAsset.id + " stars " + level.Energy.GetValue();
        }
    }
}
