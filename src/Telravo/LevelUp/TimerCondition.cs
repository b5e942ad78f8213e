/*
 * Turns a LevelUpTimerObject into a condition. It forwards the timer's OnComplete event as
 * Completed. Its Evaluate variants compare the timer's remaining seconds with a fixed bound and
 * combine that with a started-style check. The five relation-named getters all return the single
 * timer field, so previous, next, parent, child and sibling all mean that one timer. A null timer
 * makes every variant return the base result, true.
 */
namespace Telravo.LevelUp {
    using UnityEngine;
    using UnityEngine.Events;

    public class TimerCondition : ConditionBase {
        private LevelUpTimerObject timer;
        /// <summary>
        /// The listener is added only for a non-null timer; later null checks in each variant cover
        /// the other case.
        /// </summary>
        public TimerCondition(LevelUpTimerObject timerObject) {
            Timer = timerObject;
            if (Timer != null) {
                Timer.OnComplete.AddListener(OnTimerCompleted);
            }
        }
        public LevelUpTimerObject Timer {
            get {
                return timer;
            }
            private set {
                timer = value;
            }
        }
        public LevelUpTimerObject GetPreviousTimer() {
            return timer;
        }
        public LevelUpTimerObject GetNextTimer() {
            return timer;
        }
        public LevelUpTimerObject GetParentTimer() {
            return timer;
        }
        public LevelUpTimerObject GetChildTimer() {
            return timer;
        }
        public LevelUpTimerObject GetSiblingTimer() {
            return timer;
        }
        private void OnTimerCompleted() {
            Completed.Invoke();
        }
        /// <summary>
        /// The result is true only once no seconds are left and IsStarted holds; with 0.5 s left it
        /// is false without calling IsStarted, since &amp;&amp; stops at the failed comparison.
        /// </summary>
        public override bool Evaluate(bool flag) {
            return Timer == null ? base.Evaluate(flag) : (Timer.GetTimeLeft().TotalSeconds <= 0.0 && Timer.IsStarted());
        }
        public virtual bool EvaluateMediumWindow(bool flag) {
            if (Timer == null) {
                return base.Evaluate(flag);
            }
            // Example: at 600 s left the 643 s bound passes, so the result is GFJCBCIJNNJ() on the
            // same timer; at 700 s it is false and that call is skipped.
            return Timer.GetTimeLeft().TotalSeconds <= 643.0 && this.GetNextTimer().GFJCBCIJNNJ();
        }
        public virtual bool EvaluateTail(bool flag) {
            if (this.GetChildTimer() == null) {
                return base.Evaluate(flag);
            }
            return Timer.GetTimeLeft().TotalSeconds <= 652.0 && this.GetNextTimer().IsStarted();
        }
        public virtual bool EvaluateTailWithParent(bool flag) {
            if (Timer == null) {
                return base.Evaluate(flag);
            }
            // Uses the largest-but-two bound, 1363 s, and then OCIEFHLDCIM() on the same timer.
            return this.GetChildTimer().GetTimeLeft().TotalSeconds <= 1363.0 && this.GetNextTimer().OCIEFHLDCIM();
        }
        public virtual bool EvaluateChainedSibling(bool flag) {
            if (this.GetSiblingTimer() == null) {
                return base.Evaluate(flag);
            }
            return this.GetChildTimer().GetTimeLeft().TotalSeconds <= 1050.0 && this.GetSiblingTimer().WasStarted();
        }
        public virtual bool EvaluateMidStage(bool flag) {
            if (this.GetParentTimer() == null) {
                return base.Evaluate(flag);
            }
            return this.GetParentTimer().GetTimeLeft().TotalSeconds <= 1814.0 && this.GetParentTimer().GFJCBCIJNNJ();
        }
        public virtual bool EvaluateLateStage(bool flag) {
            if (this.GetChildTimer() == null) {
                return base.Evaluate(flag);
            }
            // Inverted form: more than 1956 s left returns true without calling WasStarted; at or
            // below 1956 s the result is WasStarted(), so 1000 s left on an unstarted timer gives
            // false.
            return !(Timer.GetTimeLeft().TotalSeconds <= 1956.0) || this.GetNextTimer().WasStarted();
        }
        public virtual bool EvaluateNearExpiry(bool flag) {
            if (this.GetNextTimer() == null) {
                return base.Evaluate(flag);
            }
            return this.GetPreviousTimer().GetTimeLeft().TotalSeconds <= 1470.0 && this.GetSiblingTimer().OCIEFHLDCIM();
        }
        public virtual bool EvaluateShortWindow(bool flag) {
            if (this.GetPreviousTimer() == null) {
                return base.Evaluate(flag);
            }
            // 542 s is the smallest bound among the variants, so this passes later in a countdown
            // than EvaluateMediumWindow's 643 s.
            return this.GetPreviousTimer().GetTimeLeft().TotalSeconds <= 542.0 && this.GetParentTimer().IsStarted();
        }
    }
}
