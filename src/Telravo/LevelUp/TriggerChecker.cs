using Defense;
using Defense.Core.Assets;

namespace Telravo.LevelUp {
    /// <summary>The same trigger checks as PlayerStateChecks, under the names the macros and the init use.</summary>
    public static class TriggerChecker {
        public static bool IsTriggered(TriggerAsset trigger) {
            return PlayerStateChecks.IsTriggered(trigger);
        }

        /// <summary>
        /// Same result as IsTriggered; both return PlayerStateChecks.IsTriggered for the trigger.
        /// </summary>
        public static bool IsTriggerPending(TriggerAsset trigger) {
            return PlayerStateChecks.IsTriggered(trigger);
        }

        public static void FireTriggerNow(TriggerAsset trigger) {
            PlayerStateChecks.FireTrigger(trigger);
        }
    }
}
