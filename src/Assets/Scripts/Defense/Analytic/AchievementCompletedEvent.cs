/*
 * Reports one completed achievement as text built from its linked asset's id.
 */
using Defense.LevelUp;

namespace Defense.Analytic
{
    // an achievement completed
    public class AchievementCompletedEvent : AnalyticEvent
    {
        public AchievementCompletedEvent(AchievementLevelUp achievement) : base("achievement " + achievement.GetLinkedAsset().id) { }
    }
}
