/*
 * Shows LevelUpManager's relic point count in a label, repainting whenever
 * LevelUpConfig.EventChanged fires between Start and OnDestroy.
 */
using UnityEngine;
using UnityEngine.UI;
using Telravo;
using Defense.LevelUp;

namespace Defense.GUI
{
    public class SoulMonitorController : MonoBehaviour
    {
        public Text CountText;
        public Button ActionButton;

        void Start()
        {
            LevelUpConfig.EventChanged.AddListener(Repaint);
            // Initial paint, since the listener only covers later changes.
            Repaint();
        }

        public void Repaint()
        {
            CountText.text = Singleton<LevelUpManager>.Instance2.GetRelicPoints().ToString();
        }

        void OnDestroy()
        {
            LevelUpConfig.EventChanged.RemoveListener(Repaint);
        }

        public void SetAsset(bool state)
        {
            // True hides the action button; false does not show it again.
            if (state)
            {
                ActionButton.gameObject.SetActive(false);
            }
        }
    }
}
