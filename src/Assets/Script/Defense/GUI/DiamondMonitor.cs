/*
 * On start, has GuiMessenger show a diamond monitor for this transform, passing ActiveFlag.
 */
using Defense.LevelUp;
using UnityEngine;

namespace Defense.GUI
{
	public class DiamondMonitor : MonoBehaviour {

		public bool ActiveFlag;

		void Start() {
			GuiMessenger.ShowDiamondMonitor (base.transform, ActiveFlag);
		}
	}
}
