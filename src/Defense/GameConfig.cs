/*
 * Holds shared static settings that any code can change: a default time limit, scene name strings,
 * fade and interval durations, and caps on slots, upgrade level and party size.
 */
namespace Defense
{
    public static class GameConfig
    {
        public static int DefaultTimeLimit = 60;
        public static string LoaderSceneName = "Loader";
        public static string LevelSceneName = "Level";
        public static string MainMenuSceneName = "MainMenu";
        public static string HeroSceneName = "Hero";
        public static string AchievementsSceneName = "Achive";
        public static string MissionSceneName = "Mission";
        public static string ChestSceneName = "Chest";
        public static string TalentSceneName = "Talent";
        public static string ItemSceneName = "Item";
        public static string WeaponSceneName = "Weapon";
        public static string SkillSceneName = "Skill";
        public static string AmuletsSceneName = "Amulets";
        public static string InfoSceneName = "Info";
        public static string DiamondsSceneName = "Diamonds";
        public static string EveryplaySceneName = "Everyplay";
        public static string Weapon2SceneName = "Weapon2";
        public static string CardShopSceneName = "CardShop";
        /// <summary>
        /// Computed once, when the class is first used, by dividing by the TimeScale in effect
        /// then, so later TimeScale changes are not seen here. A TimeScale of 2 gives 0.125, and a
        /// zero TimeScale gives positive infinity rather than an exception.
        /// </summary>
        public static float ScaledQuarterSecond = 0.25f / Telravo.Singleton<Telravo.TimeManager>.Instance2.TimeScale;
        public static float FadeDelay = 0.3f;
        /// <summary>
        /// Scaled once, in the same way as the quarter second: at a TimeScale of 2, 4 becomes 2.
        /// </summary>
        public static float ScaledIntervalSeconds = 4f / Telravo.Singleton<Telravo.TimeManager>.Instance2.TimeScale;
        public static int DefaultSlotCount = 4;
        public static int MaxUpgradeLevel = 3;
        public static int MaxPartyMembers = 4;
    }
}
