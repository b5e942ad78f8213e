/*
 * Wraps one LevelUpObject as a completion condition. The constructor subscribes to the object's
 * OnComplete event and forwards it as Completed. Evaluate and sixteen numbered variants ask the
 * object about completion through IsCompleted, IsCompletedSnapshot, CheckCompletedState or
 * IsCompletedOrSnapshot. The seventeen ordinal getters all return the same single field, so
 * whichever getter a variant null-checks and whichever it calls, both refer to one object. When
 * that object is null, every variant returns the base result, true, without touching it.
 */
namespace Telravo.LevelUp {
    using UnityEngine.Events;

    public class ObjectGroupCondition : ConditionBase {
        private LevelUpObject target;
        /// <summary>
        /// No listener is attached for a null object, so this instance then never raises Completed;
        /// the null case is handled again inside each Evaluate method.
        /// </summary>
        public ObjectGroupCondition(LevelUpObject levelUpObject) {
            this.Target = levelUpObject;
            if (levelUpObject != null) {
                levelUpObject.OnComplete.AddListener(OnTargetCompleted);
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
        /// <summary>
        /// Each ordinal getter below returns target and none indexes a collection, so
        /// GetFirstObject and GetSeventeenthObject yield the identical object.
        /// </summary>
        public LevelUpObject GetFirstObject() {
            return target;
        }
        public LevelUpObject GetSecondObject() {
            return target;
        }
        public LevelUpObject GetThirdObject() {
            return target;
        }
        public LevelUpObject GetFourthObject() {
            return target;
        }
        public LevelUpObject GetFifthObject() {
            return target;
        }
        public LevelUpObject GetSixthObject() {
            return target;
        }
        public LevelUpObject GetSeventhObject() {
            return target;
        }
        public LevelUpObject GetEighthObject() {
            return target;
        }
        public LevelUpObject GetNinthObject() {
            return target;
        }
        public LevelUpObject GetTenthObject() {
            return target;
        }
        public LevelUpObject GetEleventhObject() {
            return target;
        }
        public LevelUpObject GetTwelfthObject() {
            return target;
        }
        public LevelUpObject GetThirteenthObject() {
            return target;
        }
        public LevelUpObject GetFourteenthObject() {
            return target;
        }
        public LevelUpObject GetFifteenthObject() {
            return target;
        }
        public LevelUpObject GetSixteenthObject() {
            return target;
        }
        public LevelUpObject GetSeventeenthObject() {
            return target;
        }
        /// <summary>
        /// Runs only through the OnComplete listener added in the constructor, and passes no
        /// arguments on to Completed.
        /// </summary>
        private void OnTargetCompleted() {
            Completed.Invoke();
        }
        /// <summary>
        /// The default check uses IsCompletedOrSnapshot, the same query EvaluateTenth and
        /// EvaluateFifteenth make.
        /// </summary>
        public override bool Evaluate(bool flag) {
            if (Target == null) {
                return base.Evaluate(flag);
            }
            return Target.IsCompletedOrSnapshot(flag);
        }
        /// <summary>
        /// The guard uses GetTenthObject and the call uses GetSixteenthObject; both are target, so
        /// the result is target.IsCompleted(flag), or true for a null target.
        /// </summary>
        public virtual bool EvaluateFirst(bool flag) {
            if (this.GetTenthObject() == null) {
                return base.Evaluate(flag);
            }
            return this.GetSixteenthObject().IsCompleted(flag);
        }
        /// <summary>
        /// EvaluateSecond and EvaluateSeventh have identical bodies, and both reduce to
        /// target.CheckCompletedState(flag).
        /// </summary>
        public virtual bool EvaluateSecond(bool flag) {
            if (this.GetSeventeenthObject() == null) {
                return base.Evaluate(flag);
            }
            return this.GetSixteenthObject().CheckCompletedState(flag);
        }
        /// <summary>
        /// Reduces to target.IsCompletedSnapshot(flag); EvaluateSixth, EvaluateNinth,
        /// EvaluateEleventh and EvaluateThirteenth make the same query.
        /// </summary>
        public virtual bool EvaluateThird(bool flag) {
            if (this.GetEleventhObject() == null) {
                return base.Evaluate(flag);
            }
            return this.GetSixthObject().IsCompletedSnapshot(flag);
        }
        /// <summary>
        /// One of five variants that reduce to CheckCompletedState, with Second, Fifth, Seventh and
        /// Twelfth.
        /// </summary>
        public virtual bool EvaluateFourth(bool flag) {
            if (this.GetSixthObject() == null) {
                return base.Evaluate(flag);
            }
            return this.GetEleventhObject().CheckCompletedState(flag);
        }
        public virtual bool EvaluateFifth(bool flag) {
            if (this.GetSeventhObject() == null) {
                return base.Evaluate(flag);
            }
            return this.GetThirdObject().CheckCompletedState(flag);
        }
        public virtual bool EvaluateSixth(bool flag) {
            if (this.GetFifthObject() == null) {
                return base.Evaluate(flag);
            }
            return this.GetFourthObject().IsCompletedSnapshot(flag);
        }
        public virtual bool EvaluateSeventh(bool flag) {
            if (this.GetSeventeenthObject() == null) {
                return base.Evaluate(flag);
            }
            return this.GetSixteenthObject().CheckCompletedState(flag);
        }
        /// <summary>
        /// Guard and call both go through GetEighthObject; the result matches EvaluateFirst,
        /// EvaluateFourteenth and EvaluateSixteenth, which all end in IsCompleted.
        /// </summary>
        public virtual bool EvaluateEighth(bool flag) {
            if (this.GetEighthObject() == null) {
                return base.Evaluate(flag);
            }
            return this.GetEighthObject().IsCompleted(flag);
        }
        /// <summary>
        /// Guards on Target directly, unlike its neighbours, but calls GetFifthObject, which is the
        /// same object.
        /// </summary>
        public virtual bool EvaluateNinth(bool flag) {
            if (Target == null) {
                return base.Evaluate(flag);
            }
            return this.GetFifthObject().IsCompletedSnapshot(flag);
        }
        /// <summary>
        /// The guard reads GetSixthObject and the call uses GetSecondObject, giving
        /// target.IsCompletedOrSnapshot(flag) when target is set.
        /// </summary>
        public virtual bool EvaluateTenth(bool flag) {
            if (this.GetSixthObject() == null) {
                return base.Evaluate(flag);
            }
            return this.GetSecondObject().IsCompletedOrSnapshot(flag);
        }
        public virtual bool EvaluateEleventh(bool flag) {
            if (this.GetFirstObject() == null) {
                return base.Evaluate(flag);
            }
            return this.GetSixthObject().IsCompletedSnapshot(flag);
        }
        public virtual bool EvaluateTwelfth(bool flag) {
            if (this.GetSeventhObject() == null) {
                return base.Evaluate(flag);
            }
            return this.GetFirstObject().CheckCompletedState(flag);
        }
        public virtual bool EvaluateThirteenth(bool flag) {
            if (this.GetEighthObject() == null) {
                return base.Evaluate(flag);
            }
            return this.GetSixteenthObject().IsCompletedSnapshot(flag);
        }
        public virtual bool EvaluateFourteenth(bool flag) {
            if (this.GetFifthObject() == null) {
                return base.Evaluate(flag);
            }
            return this.GetFourthObject().IsCompleted(flag);
        }
        public virtual bool EvaluateFifteenth(bool flag) {
            if (this.GetFirstObject() == null) {
                return base.Evaluate(flag);
            }
            return this.GetSixteenthObject().IsCompletedOrSnapshot(flag);
        }
        /// <summary>
        /// The guard is GetTwelfthObject and the call is GetSeventeenthObject, so a null target
        /// gives true and otherwise the result is target.IsCompleted(flag).
        /// </summary>
        public virtual bool EvaluateSixteenth(bool flag) {
            if (this.GetTwelfthObject() == null) {
                return base.Evaluate(flag);
            }
            return this.GetSeventeenthObject().IsCompleted(flag);
        }
    }
}
