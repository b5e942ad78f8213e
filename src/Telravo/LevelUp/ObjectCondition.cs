/*
 * Wraps one LevelUpObject as a condition. The constructor subscribes to the object's
 * OnDataBaseUnlock event and re-raises it as Completed, and Evaluate and its variants query the
 * object's database state. Every accessor returns the same stored object, so each variant's null
 * check guards the reference it then calls. With no object, every variant falls back to the base
 * result, true.
 */
namespace Telravo.LevelUp {
    using UnityEngine.Events;

    public class ObjectCondition : ConditionBase {
        private LevelUpObject target;
        /// <summary>
        /// A null object is stored as is and no listener is added, so this instance then never
        /// raises Completed itself.
        /// </summary>
        public ObjectCondition(LevelUpObject levelUpObject) {
            Target = levelUpObject;
            if (levelUpObject != null) {
                levelUpObject.OnDataBaseUnlock.AddListener(OnDatabaseUnlocked);
            }
        }
        public LevelUpObject Target {
            get {
                return target;
            }
            private set {
                target = value;
            }
        }
        public LevelUpObject GetSourceObject() {
            return target;
        }
        public LevelUpObject GetParentObject() {
            return target;
        }
        public LevelUpObject GetRootObject() {
            return target;
        }
        private void OnDatabaseUnlocked() {
            Completed.Invoke();
        }
        /// <summary>
        /// The flag is passed unchanged to GetDatabaseState, the same query EvaluateRoot makes.
        /// </summary>
        public override bool Evaluate(bool flag) {
            if (Target == null) {
                return base.Evaluate(flag);
            }
            return Target.GetDatabaseState(flag);
        }
        /// <summary>
        /// GetParentObject, GetSourceObject and GetRootObject all return target, so this reduces to
        /// target.IsInDatabaseSnapshot(flag), or true when target is null.
        /// </summary>
        public virtual bool EvaluateSource(bool flag) {
            if (this.GetParentObject() == null) {
                return base.Evaluate(flag);
            }
            return this.GetSourceObject().IsInDatabaseSnapshot(flag);
        }
        public virtual bool EvaluateRoot(bool flag) {
            if (this.GetRootObject() == null) {
                return base.Evaluate(flag);
            }
            return this.GetSourceObject().GetDatabaseState(flag);
        }
        public virtual bool EvaluateTarget(bool flag) {
            if (Target == null) {
                return base.Evaluate(flag);
            }
            return this.GetParentObject().IsInDatabaseSnapshot(flag);
        }
        /// <summary>
        /// Guards on GetSourceObject and then calls Target; both are the same field, so a null
        /// target never reaches IsInDatabase.
        /// </summary>
        public virtual bool EvaluateChild(bool flag) {
            if (this.GetSourceObject() == null) {
                return base.Evaluate(flag);
            }
            return Target.IsInDatabase(flag);
        }
    }
}
