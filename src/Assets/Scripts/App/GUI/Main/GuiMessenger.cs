using System;
using Defense.Core.Assets;
using Telravo;
using UnityEngine;

namespace Defense.GUI
{
    public static class GuiMessenger
    {
        public static void SetLoadingText(string message, string detail)
        {
            MainLoadingController loading = UnityEngine.Object.FindObjectOfType<MainLoadingController>();
            if (loading != null)
                loading.UpdateLoadText(message, detail);
        }

        public static void Sell(ContentAsset content, Action onClose) { ShowContent(content, onClose); }
        public static void Upgrade(ContentAsset content, Action onClose) { ShowContent(content, onClose); }

        // the offer popup: OfferGUIController comes with the window framework
        public static void HGOPHHDDDCJ()
        {
        }

        // the popup of a new card: it comes with the window framework
        public static void FAJMPGNEFEP(Telravo.LevelUp.LevelUpObject card)
        {
        }

        // the level's HUD goes with its scene; nothing stays to hide
        public static void HideHUD()
        {
        }

        public static void FNNEMHNAPED() { HideHUD(); }
        public static void GHHNLGBKIEG() { HideHUD(); }
        public static void CODJDOKBJLK() { HideHUD(); }
        public static void EMLJNICNOBH() { HideHUD(); }
        public static void ClearMessages() { HideHUD(); }
        public static void Clear() { HideHUD(); }

        // the level scene starts building: the loading text says so
        public static void NotifySceneBuilding()
        {
            SetLoadingText(string.Empty, string.Empty);
        }

        // a content popup: its text, then the callback once the player has read it
        private static void ShowContent(ContentAsset content, Action onClose)
        {
            Debug.Log(LocalizationManager.GetTextByTag(content.text_tag));
            if (onClose != null)
                onClose();
        }
    }
}
