/*
 * Reports a talent level-up as one line of text naming the id of the talent's linked asset.
 */
using Defense.LevelUp;

namespace Defense.Analytic
{
    // a talent's level-up started
    public class LevelUpAnalyticEvent : AnalyticEvent
    {
        public LevelUpAnalyticEvent(TalentEntry talent) : base("talent level up " + talent.GetLinkedAsset().id) { }
    }
}
