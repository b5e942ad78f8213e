/*
 * Gates a rule node on another object's unlock state: evaluation passes only when the base rule
 * and the requirement's database state both hold, and unlocking the requirement re-runs the base
 * check to fire Completed.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Telravo.LevelUp {
    public class LevelUpRequirement : LevelUpRuleNode {
        public LevelUpObject UnlockRequirement { get; private set; }

        public LevelUpRequirement(LevelUpObject Target, LevelUpObject UnlockRequirement) : base(Target) {
            this.UnlockRequirement = UnlockRequirement;

            if (UnlockRequirement != null)
                UnlockRequirement.OnDataBaseUnlock.AddListener(RefreshCurrentLevelUpper);
        }

        public override bool Evaluate(bool value) {
            if (UnlockRequirement == null)
                return base.Evaluate(value);

            return base.Evaluate(value) && UnlockRequirement.GetDatabaseState(value);
        }

        private void RefreshCurrentLevelUpper() {
            // Only the base rule is checked here, with false passed in.
            if (base.Evaluate(false))
                Completed.Invoke();
        }
    }
}
