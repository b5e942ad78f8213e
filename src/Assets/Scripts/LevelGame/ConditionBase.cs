namespace Defense.LevelGame
{
    // a state of a character's state machine: DCharacterController.SetCondition/ChangeCondition enters it, ticks it and leaves it
    public class ConditionBase
    {
        public virtual bool CanEnter(ConditionContext context)
        {
            return true;
        }

        public virtual void Enter(ConditionContext context)
        {
        }

        public virtual void Exit(ConditionContext context)
        {
        }

        public virtual void Tick(ConditionContext context)
        {
        }

        public virtual void Execute(ConditionContext context)
        {
        }
    }
}
