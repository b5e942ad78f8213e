/*
 * Scrolls a ScrollRect horizontally so its normalized position matches an anchor's x offset within
 * the scrollable range.
 */
using UnityEngine;

namespace Telravo
{
    public class ScrollPositionSync
    {
        public static void SyncScrollFromAnchor1(UnityEngine.UI.ScrollRect scrollRect, RectTransform anchor)
        {
            RectTransform view = scrollRect.viewport != null ? scrollRect.viewport : (RectTransform)scrollRect.transform;
            // Divides by content width minus viewport width, e.g. x 200, content 1000, viewport
            // 600 gives 0.5.
            float normX = anchor.anchoredPosition.x / (scrollRect.content.sizeDelta.x - view.rect.width);
            scrollRect.horizontalNormalizedPosition = Mathf.Clamp01(normX);
        }
    }
}
