/*
 * Shows a localized loading message; when a detail tag is also given, the panel is revealed only
 * after a five-second RealtimeWait, otherwise it is hidden at once. Each update cancels any
 * pending reveal first.
 */
using Telravo;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace Defense.GUI
{
    public class MainLoadingController : MonoBehaviour
    {
        public Text MessageText;
        public Text DetailText;
        public GameObject LoadingPanel;
        public void UpdateLoadText(string message, string detail = "")
        {
            // Cancels a pending reveal; stopping by string only matches coroutines started by
            // string.
            StopCoroutine("DelayToInfo");
            MessageText.text = LocalizationManager.GetTextByTag(message, false);
            if (!string.IsNullOrEmpty(detail))
            {
                DetailText.text = LocalizationManager.GetTextByTag(detail, false);
                StartCoroutine("DelayToInfo");
            }
            else
            {
                LoadingPanel.SetActive(false);
            }
        }
        private void Awake()
        {
            LoadingPanel.SetActive(false);
        }
        private IEnumerator DelayToInfo()
        {
            LoadingPanel.SetActive(false);
            yield return new RealtimeWait(5f);
            LoadingPanel.SetActive(true);
        }
    }
}
