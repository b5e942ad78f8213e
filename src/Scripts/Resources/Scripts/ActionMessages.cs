/*
 * Holds string constants that name the begin and end messages for movement, auto-attack, skill,
 * rejection and defense, plus a move flag. Const values are compiled into each caller, so changing
 * one means rebuilding the code that uses it.
 */
namespace Defense.LevelGame
{
    public class ActionMessages
    {
        public const string BeginMoveBackwardMessage = "BegineMoveBackward";

        public const string BeginMoveForwardMessage = "BegineMoveForward";

        public const string EndMoveMessage = "EndMove";

        public const string BeginAutoAttackMessage = "BegineAutoAttack";

        public const string EndAutoAttackMessage = "EndAutoAttack";

        public const string BeginSkillMessage = "BegineSkill";

        public const string BeginRejectionMessage = "BegineRejection";

        public const string BeginDefenseMessage = "BegineDefense";

        public const string EndDefenseMessage = "EndDefense";

        public const string MoveFlag = "move_flag";
    }
}
