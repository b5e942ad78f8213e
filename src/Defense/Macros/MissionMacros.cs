/*
 * When the main menu scene becomes active, shows a sell prompt for the amulet at catalog index 1,
 * whose callback loads the mission scene and then disposes this macro.
 */
namespace Defense.Macros
{
    /// <summary>
    /// Mission 씬에 대한 매크로
    /// </summary>
    public class MissionMacros : BaseMacros
    {
        protected override void OnActiveSceneChanged(UnityEngine.SceneManagement.Scene scene)
        {
            // Only a switch to the main menu scene triggers the prompt, and any other scene change
            // is ignored.
            if (scene.name == GameConfig.MainMenuSceneName)
            {
                NextFrameInvokeAlt(ShowAmuletPrompt);
            }
        }

        private void ShowAmuletPrompt()
        {
            Defense.GUI.GuiMessenger.Sell(AmuletCatalog.contents[1], () =>
            {
                Telravo.Singleton<Telravo.Loader>.Instance2.LoadSceneNotAsync(GameConfig.MissionSceneName, true);
                DisposeMacro();
            });
        }
    }
}
