/*
 * Base for conditions: a Completed event, and an Evaluate that returns true unless overridden.
 */
namespace Telravo.LevelUp {
    public abstract class ConditionBase {
        public CompletionEvent Completed = new CompletionEvent();
        protected ConditionBase() {
        }
        public virtual bool Evaluate(bool flag) {
            return true;
        }
    }
}
