/*
 * Potion action whose Begine ignores the event name and calls the inherited ResetSkillCooldowns
 * three times, each with a one-slot array.
 */
using System;
using Defense.Core.Assets;
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
    public class Potion_cd_reset : Defense.LevelGame.Action, IActionScript
    {
        public void Begine(string eventName)
        {
            ResetSkillCooldowns(new SkillSlot[] { SkillSlot.First });
            ResetSkillCooldowns(new SkillSlot[] { SkillSlot.Second });
            // The array's single element is SkillSlot's default value, zero, not a named slot.
            ResetSkillCooldowns(new SkillSlot[1]);
        }
    }
}
