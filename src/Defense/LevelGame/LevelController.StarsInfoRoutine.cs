/*
 * A coroutine state machine for LevelController. After a quarter-second wait it shows wave info
 * while the level is running, or stars info otherwise, above an anchor that falls back to the
 * owner's hero transform. One second later it raises the hero-died event and finishes.
 */
using System;
using Defense.GUI;
using Telravo;
using Telravo.RuntimeConsole;
using UnityEngine;

namespace Defense.LevelGame {
	public partial class LevelController : Singleton<LevelController>, IRuntimeConsoleHandler {
		private sealed partial class StarsInfoRoutine : IDisposable, System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<object> {
			internal Transform InfoAnchor;
			internal int State;
			internal object Current;
			internal Transform ParentTransform;
			internal LevelController Owner;
			public StarsInfoRoutine() {
			}
			[System.Diagnostics.DebuggerHidden]
			public void Dispose() {
				this.State = -1;
			}
			object System.Collections.IEnumerator.Current {
				[System.Diagnostics.DebuggerHidden]
				get {
					return this.Current;
				}
			}
			object System.Collections.Generic.IEnumerator<object>.Current {
				[System.Diagnostics.DebuggerHidden]
				get {
					return this.Current;
				}
			}
			public bool MoveNext() {
				uint state = (uint)this.State;
				// State is set to -1 before the switch, so any call after completion or disposal
				// skips every case and returns false.
				this.State = -1;
				switch (state) {
					case 0u:
						this.Current = new WaitForSeconds(0.25f);
						this.State = 1;
						return true;
					case 1u:
						if (this.InfoAnchor == null) {
							this.InfoAnchor = this.Owner.HeroTransform;
						}
						if (this.Owner.IsLevelRunning) {
							// Both panels use the same offset of 2 units upward from the anchor.
							InfograficGUIController.Instance2.InstantiateWaveInfo(this.InfoAnchor, new Vector2(0f, 2f));
						} else {
							InfograficGUIController.Instance2.InstantiateStarsInfo(this.InfoAnchor, new Vector2(0f, 2f));
						}
						this.Current = new WaitForSeconds(1f);
						this.State = 2;
						return true;
					case 2u:
						LevelController.OnHeroDied.Invoke();
						this.State = -1;
						break;
				}
				return false;
			}
			[System.Diagnostics.DebuggerHidden]
			public void Reset() {
				// The sequence runs once per instance and cannot be rewound.
				throw new NotSupportedException();
			}
		}
	}
}
