using UnityEngine;

namespace Telravo
{
    public class ScrollPositionSync
    {
        public static void SyncScrollFromAnchor1(UnityEngine.UI.ScrollRect scrollRect, RectTransform anchor)
        {
            float normX = anchor.anchoredPosition.x / scrollRect.content.sizeDelta.x;
            scrollRect.horizontalNormalizedPosition = Mathf.Clamp01(normX);
        }
    }
}
