/*
 * On start, has GuiMessenger show the leader monitor for this transform.
 */
using UnityEngine;
namespace Defense.GUI {
	public class LeaderMonitor : MonoBehaviour {

		public LeaderMonitor() {
		}

		void Start() {
			GuiMessenger.ShowLeaderMonitor (base.transform);
		}
	}
}
