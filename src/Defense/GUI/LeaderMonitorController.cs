/*
 * Fills a UI text with the level-up manager's total spent points, once, when the component starts.
 */
using Telravo;
using UnityEngine;
using UnityEngine.UI;

namespace Defense.GUI {
    public class LeaderMonitorController : MonoBehaviour {
        public Text LevelText;

        void Start() {
            // LevelText needs a reference set before Start runs, or this line throws.
            LevelText.text = Singleton<global::Defense.LevelUp.LevelUpManager>.Instance2.GetTotalSpentPoints().ToString();
        }
    }
}
