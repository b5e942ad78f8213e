/*
 * Drives a loading dialog: Start hides LoadingPanel, shows the current world's loading picture and
 * a random hint, EndLoading later reveals LoadingPanel, and StartButton closes the dialog.
 */
using Telravo;
using UnityEngine;
using UnityEngine.UI;

namespace Defense.GUI
{
    /// <summary>
    /// 预加载界面控制器
    /// </summary>
    public class WorldLoadingGUIController : DefenseDialogWindowsController
    {
        /// <summary>
        /// 图片
        /// </summary>
        public Image LoadingImage;

        public GameObject LoadingPanel;

        public Text LoadingLabel;

        public override void Start()
        {
            LoadingPanel.SetActive(false);
            base.Start();
            var UIAssert = Singleton<AssetDataBaseManager>.Instance2.GetCurrentWorld();
            // When no current world is found, the image keeps the sprite it already had, but the
            // hint text is still filled in.
            if (UIAssert != null) LoadingImage.sprite = UIAssert.loadingImage.Value;
            LoadingLabel.text = Singleton<AssetDataBaseManager>.Instance2.GetRandomHint();
        }

        public void StartButton() => CloseButton();

        public void EndLoading() => LoadingPanel.SetActive(true);
    }
}
