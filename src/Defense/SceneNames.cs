namespace Defense
{
    /// <summary>
    /// Plain static fields, not readonly: each copies its GameConfig value when the class is first
    /// used, and an assignment changes it for every later reader.
    /// </summary>
    public static class SceneNames
    {
        // the world map, where levels are chosen: every caller returns to it from a level or a menu scene
        public static string LevelSceneName = GameConfig.MainMenuSceneName;
        // every caller closes a screen opened from the Hero scene
        public static string LobbyScene = GameConfig.HeroSceneName;
        public static string CardShopSceneName = GameConfig.CardShopSceneName;
        // the offer popup opens the diamond shop
        public static string DiamondsSceneName = GameConfig.DiamondsSceneName;
        // after the item-ads reward
        public static string ItemSceneName = GameConfig.ItemSceneName;
    }
}
