using Defense.Core.Assets;
using Defense.LevelUp;

namespace Defense {
	/// <summary>Checks and fires the player's one-time triggers (see Trigger). Before the triggers are loaded every trigger counts as active.</summary>
	public static class PlayerStateChecks {
		/// <summary>True while the trigger was not fired yet (e.g. level0Trigger: the tutorial is still to be played).</summary>
		public static bool IsTriggered(TriggerAsset trigger) {
			// Before triggers are loaded, any non-null trigger counts as active and a null one
			// does not.
			return Defense.LevelUp.Trigger.Current == null ? trigger != null : Defense.LevelUp.Trigger.Current.IsActive(trigger);
		}

		/// <summary>
		/// These wrappers all return IsTriggered unchanged.
		/// </summary>
		public static bool IsTriggerPending(TriggerAsset trigger) {
			return IsTriggered(trigger);
		}

		public static bool CheckTrigger(TriggerAsset trigger) {
			return IsTriggered(trigger);
		}

		public static bool IsTriggerActive(TriggerAsset trigger) {
			return IsTriggered(trigger);
		}

		public static bool Trigger(TriggerAsset trigger) {
			return IsTriggered(trigger);
		}

		public static bool CheckCompleteAllGiftLevel(TriggerAsset trigger) {
			return IsTriggered(trigger);
		}

		/// <summary>Fires the trigger: from now on it is no longer active.</summary>
		public static void FireTrigger(TriggerAsset trigger) {
			// Firing before triggers are loaded does nothing, so the trigger stays active.
			if (Defense.LevelUp.Trigger.Current != null) {
				Defense.LevelUp.Trigger.Current.Fire(trigger);
			}
		}

		public static void FireTriggerNow(TriggerAsset trigger) {
			FireTrigger(trigger);
		}
	}
}
