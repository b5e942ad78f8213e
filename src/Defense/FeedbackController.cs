/*
 * Shows and hides a feedback panel and can compose a bug-report email. Buttons one and three flip
 * the panel through one shared toggle, which also passes the panel state and this object to the
 * time manager's pause override. Button two flips the panel, then gathers device details, captures
 * a screenshot and opens a mailto link.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;
using Telravo;

namespace Defense
{
    public class FeedbackController : MonoBehaviour
    {
        public Button InfoBtn1;
        public Button InfoBtn2;
        public Button InfoBtn3;
        public GameObject ContentPanel1;
        public GameObject TogglePanel;

        /// <summary>
        /// Starts false, matching the panels hidden in Awake, so the first toggle shows them.
        /// </summary>
        private bool IsActived;

        public void Awake()
        {
            // Keeps the controller and its panels alive across scene loads.
            DontDestroyOnLoad(this.gameObject);

            TogglePanel.SetActive(false);
            ContentPanel1.SetActive(false);

            InfoBtn1.onClick.AddListener(delegate { OnDebugSystemStatus(); });
            InfoBtn2.onClick.AddListener(delegate { OnBttSkill(); });
            InfoBtn3.onClick.AddListener(delegate { OnDebugSystemStatus(); }); // закрыть консоль
        }

        private void OnDebugSystemStatus()
        {
            bool bln = true;
            // Flips the flag: !IsActived is evaluated before ==, so false gives true == true,
            // which is true, and true gives false == true, which is false.
            IsActived = !IsActived == bln;

            TogglePanel.SetActive(IsActived);
            ContentPanel1.SetActive(IsActived);

            Singleton<TimeManager>.Instance2.OverridePause(IsActived, this.gameObject);
        }

        private void OnBttSkill()
        {
            // Toggles the panel before building the report, so its state is set before the
            // screenshot is requested.
            OnDebugSystemStatus();
            OnAccessTokenSharedFunc();
        }

        private void OnAccessTokenSharedFunc()
        {
            string subject = "Almeza report v." + CurrentBundleVersionAndroid.version + "." + CurrentBundleVersionAndroid.versionCode;
            string body = "Информация об устройтсве:\r\n" +
                "DeviceModel " + SystemInfo.deviceModel + "\r\n" +
                "DeviceType " + SystemInfo.deviceType + "\r\n" +
                "GraphicsDeviceName " + SystemInfo.graphicsDeviceName + "\r\n" +
                "GraphicsDeviceType " + SystemInfo.graphicsDeviceType + "\r\n" +
                "GraphicsMemorySize " + SystemInfo.graphicsMemorySize + "\r\n" +
                "GraphicsShaderLevel " + SystemInfo.graphicsShaderLevel + "\r\n" +
                "OperatingSystem " + SystemInfo.operatingSystem + "\r\n" +
                "SystemMemorySize " + SystemInfo.systemMemorySize + "\r\n\r\n";
            string pathFile = "feedback" + "_attachment.png";
            string attachment = Path.Combine(Application.persistentDataPath, pathFile);

            // Removes any earlier screenshot with the same name before a new one is requested.
            if (File.Exists(attachment))
            {
                File.Delete(attachment);
            }
            Application.CaptureScreenshot(pathFile);

            string url = "mailto:" + "betatest@studio.example" + "?subject=" + subject + "&body=" + body + "&Attachment=" + attachment;
            Debug.Log(url);
            Application.OpenURL(url);
        }
    }
}
