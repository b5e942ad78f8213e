/*
 * Shows an upgraded asset's shop icon and localized name, and the action button loads the scene
 * where that asset is managed. SetAsset must run before the button is pressed, because
 * UpdateButtonHandler branches on currentAsset. A weapon's tree id is passed on through
 * PlayerPrefs.
 */
using Defense;
using Defense.LevelUp;
using Telravo;
using Telravo.LevelUp;
using UnityEngine;

namespace Defense.GUI
{
    public class AssetUpdateController : DefenseDialogWindowsController
    {
        public UnityEngine.UI.Image previewImage;
        public UnityEngine.UI.Button actionButton;
        public UnityEngine.UI.Text descriptionText;
        public Core.Assets.AssetBase currentAsset;

        public override void Start()
        {
            base.Start();
            actionButton.onClick.AddListener(delegate { UpdateButtonHandler(); });
            Singleton<PlayerController>.Instance2.SetSoundEffect(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().rewardAudio, false);
        }
        public void SetAsset(CardUpgrade obj)
        {
            obj.MarkDisplayAndRefresh();
            // If the linked asset is not an AssetBase, the cast gives null and the next line
            // throws.
            currentAsset = obj.GetLinkedAsset() as Core.Assets.AssetBase;
            previewImage.sprite = currentAsset.GetShopIconQuinary().Value;
            // Resizes the image to the sprite's own pixel size.
            previewImage.SetNativeSize();
            descriptionText.text = LocalizationManager.GetTextByTag(currentAsset.GetNameLocalizationThirteenth(), false);
        }
        public void UpdateButtonHandler()
        {
            // Any asset that is neither an amulet nor a weapon makes the button do nothing.
            if (currentAsset is Core.Assets.AmuletAsset)
            {
                Singleton<Loader>.Instance2.LoadSceneNotAsync(GameConfig.AmuletsSceneName, true);
            }
            else if (currentAsset is Core.Assets.WeaponAsset)
            {
                var asset = currentAsset as Core.Assets.WeaponAsset;
                var tree = Singleton<AssetDataBaseManager>.Instance2.FindWeaponTree2(asset);
                // The tree id is written under a fixed key and flushed by Save before the scene
                // load starts.
                PlayerPrefs.SetString("UpdateWeaponTree", tree.id);
                PlayerPrefs.Save();
                Singleton<Loader>.Instance2.LoadSceneNotAsync(GameConfig.Weapon2SceneName, true);
            }
        }
    }
}
