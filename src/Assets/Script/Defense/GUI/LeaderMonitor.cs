using UnityEngine;
namespace Defense.GUI {
	public class LeaderMonitor : MonoBehaviour {

		public LeaderMonitor() {
		}

		void Start() {
			GuiMessenger.LCLANEMJAEM (base.transform);
		}
	}
}
