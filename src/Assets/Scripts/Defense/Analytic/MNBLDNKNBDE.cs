using Defense.LevelUp;

namespace Defense.Analytic
{
    // an achievement completed
    public class MNBLDNKNBDE
    {
        private readonly AchievementLevelUp achievement;

        public MNBLDNKNBDE(AchievementLevelUp achievement)
        {
            this.achievement = achievement;
        }

        public override string ToString()
        {
            return "achievement " + achievement.GetLinkedAsset().id;
        }
    }
}
