namespace Defense.LevelGame
{
    // the kinds of a character's states
    public enum ConditionEnum
    {
        None,
        MoveForward,
        MoveBacward,
        AutoAttack,
        Skill,
        KnockBack,
        Stun,
        Freez,
        FullToHalfTower
    }
}
