/*
 * Shows LevelUpManager's available points in a label, repainting on each
 * LevelUpConfig.MissionChanged event while the object exists.
 */
using Defense.LevelUp;
using Telravo;
using UnityEngine;
using UnityEngine.UI;

namespace Defense.GUI
{
    public class StarsMonitorController : MonoBehaviour
    {
        public Text CountText;

        void Start()
        {
            LevelUpConfig.MissionChanged.AddListener(Repaint);
            Repaint();
        }

        public void Repaint()
        {
            CountText.text = Singleton<LevelUpManager>.Instance2.GetAvailablePoints().ToString();
        }

        void OnDestroy()
        {
            // Without this, the static event would keep calling Repaint after this component is
            // destroyed.
            LevelUpConfig.MissionChanged.RemoveListener(Repaint);
        }
    }
}
