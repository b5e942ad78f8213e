using Defense.LevelUp;
using UnityEngine;

namespace Defense.GUI
{
	public class DiamondMonitor : MonoBehaviour {

		public bool ActiveFlag;

		void Start() {
			GuiMessenger.HNKNHFBHJPC (base.transform, ActiveFlag);
		}
	}
}
