using System;
using Defense.Core.Assets;
using Defense.GameFields;
using Defense.LevelGame;
using Defense.Projectiles;
using Defense.SimpleElements;
using Defense.Towers;
using Defense.Units;
using Defense.Units.UnitState;
using UnityEngine;

namespace Defense.Actions
{
    public class Potion_cd_reset : Defense.LevelGame.Action, IActionScript
    {
        public void Begine(string eventName)
        {
            ResetSkillCooldowns(new SkillSlot[] { SkillSlot.First });
            ResetSkillCooldowns(new SkillSlot[] { SkillSlot.Second });
            ResetSkillCooldowns(new SkillSlot[1]);
        }
    }
}
