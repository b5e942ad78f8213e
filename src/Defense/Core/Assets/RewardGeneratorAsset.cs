/*
 * Holds a serialized list of RewardGenerate entries and offers a set of virtual string checks.
 * Every check tests one condition: whether rewardsGenerate is null or empty. If it is, the check
 * returns its own fixed message; otherwise it returns null. The checks share no state besides the
 * list and can be called in any order. Their results change only when the field is reassigned or
 * its count changes, and a subclass may override any of them.
 */
using System.Collections.Generic;
using System;
using Telravo;
using Telravo.Serialized;
using UnityEngine;

namespace Defense.Core.Assets
{
    [Serializable]
    public class RewardGeneratorAsset : Scriptable
    {
        /// <summary>
        /// This is the only state the checks read. A null reference and an empty list both count as
        /// missing. A single entry of any content makes every check return null, because no method
        /// looks inside the entries.
        /// </summary>
        public List<RewardGenerate> rewardsGenerate;

        public virtual string GetPrimaryError()
        {
            // The null test must come first. Because || short-circuits, Count is read only on a
            // non-null list, so a null field yields the message instead of a
            // NullReferenceException.
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "%";

            // Null, not an empty string, marks the pass case here and in every other check of this
            // class.
            return null;
        }

        public virtual string GetTextError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "text";

            return null;
        }

        /// <summary>
        /// The returned text keeps the placeholders {0}{1}{2} unfilled. Formatting it needs three
        /// arguments: string.Format with "a", "b" and "c" gives "abc".
        /// </summary>
        public virtual string GetFormatError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "{0}{1}{2}";

            return null;
        }

        public virtual string GetMaskLimitError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "Сумарное количество масок на оружие не должно быть более 4-х";

            return null;
        }

        public virtual string GetCollisionTypeError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "collisionType";

            return null;
        }

        public virtual string GetUpdateError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "Update";

            return null;
        }

        public virtual string GetAlmezaError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "(Almeza)";

            return null;
        }

        public virtual string GetKeyListError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "Список ключей должен быть назначен";

            return null;
        }

        public virtual string GetUnitError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "Unit";

            return null;
        }

        public virtual string GetGeneratorSettingsError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "Настрока генератора наград не должна быть пуста";

            return null;
        }

        public virtual string GetDeathError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "death";

            return null;
        }

        public virtual string GetFacecamError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "everyplay_facecam";

            return null;
        }

        public virtual string GetBreakEffectError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "Эффект слома оружия должен быть назначен";

            return null;
        }

        public virtual string GetTestWaveError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "TEST WAVE EMPTY";

            return null;
        }

        public virtual string GetSkilltreeError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "skilltree_middle_id";

            return null;
        }

        public virtual string GetSkillConditionError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return " skillConditionStart:";

            return null;
        }

        public virtual string GetChestGeneratorError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "Генератор бесплатного сундука должен быть назначен";

            return null;
        }

        public virtual string GetRaidDifficultyError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "gui@raid_diff";

            return null;
        }

        public virtual string GetExitNotificationError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "ExitNotification";

            return null;
        }

        public virtual string GetDurabilityPropsError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "GUI@weapon_props_durability";

            return null;
        }

        public virtual string GetBuyBrokenWeaponError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "BuyBrokenWeapon";

            return null;
        }

        public virtual string GetTargetError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "target";

            return null;
        }

        public virtual string GetBackButtonError()
        {
            // This one-placeholder template is returned raw; formatting it with a single argument
            // fills {0}.
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "Invoke BackButton. Object {0}";

            return null;
        }

        /// <summary>
        /// The result is a CRLF pair rather than readable text. It is still non-null, so it still
        /// marks the empty-list case.
        /// </summary>
        public virtual string GetNewlineError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "\r\n";

            return null;
        }


        public virtual string GetDefaultError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "ACHIEVEMENT_ID_PLACEHOLDER";

            return null;
        }

        /// <summary>
        /// Returns exactly the same message as GetMaskLimitError under the same condition, so the
        /// two report identical results.
        /// </summary>
        public virtual string GetWeaponMaskError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "Сумарное количество масок на оружие не должно быть более 4-х";

            return null;
        }

        /// <summary>
        /// Like the rest, this check is virtual, so a subclass may override it with a different
        /// condition while still sharing the same list field.
        /// </summary>
        public virtual string GetSeparatorError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "/";

            return null;
        }

    }
}
