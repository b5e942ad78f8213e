/*
 * Evaluates a rule by passing the flag to its target's default gate check, or to the base
 * condition's evaluation when no target is set.
 */
namespace Telravo.LevelUp
{
    public class LevelUpRuleNode : ConditionBase
    {
        private LevelUpObject target;
        public LevelUpRuleNode(LevelUpObject target)
        {
            this.Target = target;
        }
        public LevelUpObject Target { get { return target; } private set { target = value; } }
        public override bool Evaluate(bool flag)
        {
            // The constructor accepts null, so this fallback keeps evaluation working without a
            // target.
            if (Target == null)
            {
                return base.Evaluate(flag);
            }
            return Target.IsGateOpenDefault(flag);
        }
    }
}
