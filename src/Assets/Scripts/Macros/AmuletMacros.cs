/*
 * Runs a three-step amulet sequence: when the hero scene loads, the first entry of Asset.contents
 * goes to GuiMessenger.Sell. Selecting an amulet sends the second entry, and that call's callback
 * sends the third and disposes the macro.
 */
using Defense.GUI;
using Defense.Core.Assets;
using UnityEngine.SceneManagement;

namespace Defense.Macros
{
    public class AmuletMacros : BaseMacros
    {
        /// <summary>
        /// Action called after each scene loading
        /// </summary>
        /// <param name="scene">Scene</param>
        protected override void OnActiveSceneChanged(Scene scene)
        {
            // Other scenes are ignored, so the first step appears only when the hero scene becomes
            // active.
            if (scene.name == GameConfig.HeroSceneName)
            {
                this.DelayedInvoke(0f, this.ShowFirstStep);
            }
        }

        /// <summary>
        /// Macros when listener added
        /// </summary>
        protected override void OnPrepare()
        {
            AmuletContainerGUIController.AmuletSelected.AddListener(this.HandleAmuletSelected);
        }

        /// <summary>
        /// Macros when listener added
        /// </summary>
        protected override void OnStarted()
        {
            AmuletContainerGUIController.AmuletSelected.AddListener(this.HandleAmuletSelected);
        }

        private void ShowFirstStep()
        {
            GuiMessenger.Sell(Asset.contents[0], null);
        }

        /// <param name="amulet">Amulet asset</param>
        private void HandleAmuletSelected(AmuletAsset amulet)
        {
            // The listener is detached before advancing, which ties steps two and three to this
            // selection.
            AmuletContainerGUIController.AmuletSelected.RemoveListener(HandleAmuletSelected);
            // The final step is passed as this message's callback rather than called directly.
            GuiMessenger.Sell(Asset.contents[1], this.ShowFinalStep);
        }

        private void ShowFinalStep()
        {
            GuiMessenger.Sell(Asset.contents[2], null);
            // Disposing right after the last message ends the sequence.
            this.DisposeMacro();
        }
    }
}
