/*
 * Nested enumerators for LevelController, each a hand-written state machine that a coroutine
 * runner steps through MoveNext, reading yield instructions such as WaitForSeconds from Current.
 * An integer state field picks the next step. Dispose sets that field to -1, and Reset throws
 * because these sequences cannot be restarted. One enumerator waits half a second, then shows a
 * localized kill-combo notification at the hero.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;
using Defense.GUI;
using Defense.Core.Assets;
using Telravo;
using Telravo.RuntimeConsole;

namespace Defense.LevelGame
{
	public partial class LevelController : Singleton<LevelController>, IRuntimeConsoleHandler
	{
		private sealed partial class ComboTimerState : IDisposable, IEnumerator, IEnumerator<object>
		{
			object IEnumerator.Current
			{
				[DebuggerHidden]
				get
				{
					return current;
				}
			}

			[DebuggerHidden]
			public void Reset()
			{
				throw new NotSupportedException();
			}

			[DebuggerHidden]
			public void Dispose()
			{
				state = -1;
			}
		}

		private sealed class ComboDelayState2 : IDisposable, IEnumerator, IEnumerator<object>
		{
			internal KIllsComboAsset killsCombo;

			internal string message;

			internal int state;

			internal object current;

			internal KIllsComboAsset comboCopy;

			internal LevelController owner;

			object IEnumerator<object>.Current
			{
				[DebuggerHidden]
				get
				{
					return current;
				}
			}

			object IEnumerator.Current
			{
				[DebuggerHidden]
				get
				{
					return current;
				}
			}

			public bool MoveNext()
			{
				// State 0 yields a 0.5 s wait and moves to 1; the next call runs state 1, which
				// ends at -1, so any later call returns false.
				switch (state)
				{
				case 0:
					current = new WaitForSeconds(0.5f);
					state = 1;
					return true;
				case 1:
					// killsCombo and owner must be set before the first MoveNext, since this step
					// reads both.
					message = LocalizationManager.GetTextByTag(killsCombo.notificationTag, false);
					InfograficGUIController.Instance2.InstantiateDamageInfo(owner.HeroTransform, new Vector2(1f, 3f), message);
					state = -1;
					break;
				}
				return false;
			}

			[DebuggerHidden]
			public void Reset()
			{
				throw new NotSupportedException();
			}

			[DebuggerHidden]
			public void Dispose()
			{
				state = -1;
			}
		}

		private sealed partial class EntrySpawnState : IDisposable, IEnumerator, IEnumerator<object>
		{
			internal WorldLoadingGUIController LoadingGui;

			internal int ItemIndex;

			internal float StartTime;

			internal int EntryIndex;

			internal List<LevelScene.SceneObject> Entries;

			internal LevelScene.SceneObject CurrentEntry;

			/// <summary>
			/// Values live in fields rather than locals so they survive between MoveNext calls.
			/// </summary>
			internal int State;

			internal object CurrentValue;

			internal List<LevelScene.SceneObject> entriesCopy;

			internal LevelController Owner;
		}
	}
}
