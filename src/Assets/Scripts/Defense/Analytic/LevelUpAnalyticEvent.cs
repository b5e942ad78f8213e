using Defense.LevelUp;

namespace Defense.Analytic
{
    // a talent's level-up started
    public class LevelUpAnalyticEvent
    {
        private readonly TalentEntry talent;

        public LevelUpAnalyticEvent(TalentEntry talent)
        {
            this.talent = talent;
        }

        public override string ToString()
        {
            return "talent level up " + talent.GetLinkedAsset().id;
        }
    }
}
