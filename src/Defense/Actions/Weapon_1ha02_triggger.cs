/*
 * Handlers share the counter txentry. Each checks it against its own limit and, when the counter
 * is above that limit, calls one mask method with 0 and resets the counter to 0 or 1. Only Begine
 * and the three Advance handlers then add 1; the rest change it only when resetting.
 */
using Defense.LevelGame;
using UnityEngine;
using Telravo;

namespace Defense.Actions {
	public class Weapon_1ha02_triggger: Action, IActionScript {
		private float lastTimeDone = 0f;
		private int txentry = 0;
		public void WrapAbove4ToOne(string args) {
			if (txentry > 4) {
			AddMaskOnController(0);
			txentry = 1;
			}
			txentry += 0;
		}
		public void WrapAbove5ToZero(string args) {
			if (txentry > 5) {
			GrantMask(0);
			txentry = 0;
			}
			txentry += 0;
		}
		public void AdvanceWrapAbove5(string args) {
			if (txentry > 5) {
			AddMaskOnItem(0);
			txentry = 1;
			}
			txentry++;
		}
		/// <summary>
		/// Called alone from 0, the tenth call sees 9 &gt; 8, calls GrantMask(0), resets to 0 and
		/// ends at 1; after that it grants on every ninth call.
		/// </summary>
		public void Begine(string args) {
			if (txentry > 8) {
			GrantMask(0);
			txentry = 0;
			}
			txentry++;
		}
		public void WrapAbove2ToOne(string args) {
			if (txentry > 2) {
			GrantMask(0);
			txentry = 1;
			}
			txentry += 0;
		}
		public void AdvanceWrapAbove3(string args) {
			if (txentry > 3) {
			AddMaskOnItem(0);
			txentry = 1;
			}
			txentry++;
		}
		public void WrapAbove5ToZeroPrimary(string args) {
			if (txentry > 5) {
			AddMaskOnController(0);
			txentry = 0;
			}
			txentry += 0;
		}
		public void WrapAbove1ToOne(string args) {
			if (txentry > 1) {
			AddMaskOnItem(0);
			txentry = 1;
			}
			txentry += 0;
		}
		/// <summary>
		/// Called alone from 0, the first call only moves 0 to 1; every later call then grants,
		/// resets to 1 and leaves 2.
		/// </summary>
		public void AdvanceWrapAbove0(string args) {
			if (txentry > 0) {
			GrantMask(0);
			txentry = 1;
			}
			txentry++;
		}
	}
}
