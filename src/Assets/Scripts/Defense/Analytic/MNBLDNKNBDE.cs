using Defense.LevelUp;

namespace Defense.Analytic
{
    // an achievement completed
    public class MNBLDNKNBDE : AnalyticEvent
    {
        public MNBLDNKNBDE(AchievementLevelUp achievement) : base("achievement " + achievement.GetLinkedAsset().id) { }
    }
}
