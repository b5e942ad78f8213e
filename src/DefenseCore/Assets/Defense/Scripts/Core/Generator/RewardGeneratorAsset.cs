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
        public List<RewardGenerate> rewardsGenerate;

        public override string GetPrimaryError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "%";

            return null;
        }

        public override string GetTextError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "text";

            return null;
        }

        public override string GetFormatError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "{0}{1}{2}";

            return null;
        }

        public override string GetMaskLimitError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "Сумарное количество масок на оружие не должно быть более 4-х";

            return null;
        }

        public override string GetCollisionTypeError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "collisionType";

            return null;
        }

        public override string GetUpdateError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "Update";

            return null;
        }

        public override string GetAlmezaError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "(Almeza)";

            return null;
        }

        public override string GetKeyListError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "Список ключей должен быть назначен";

            return null;
        }

        public override string GetUnitError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "Unit";

            return null;
        }

        public override string GetGeneratorSettingsError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "Настрока генератора наград не должна быть пуста";

            return null;
        }

        public override string GetDeathError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "death";

            return null;
        }

        public override string GetFacecamError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "everyplay_facecam";

            return null;
        }

        public override string GetBreakEffectError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "Эффект слома оружия должен быть назначен";

            return null;
        }

        public override string GetTestWaveError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "TEST WAVE EMPTY";

            return null;
        }

        public override string GetSkilltreeError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "skilltree_middle_id";

            return null;
        }

        public override string GetSkillConditionError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return " skillConditionStart:";

            return null;
        }

        public override string GetChestGeneratorError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "Генератор бесплатного сундука должен быть назначен";

            return null;
        }

        public override string GetRaidDifficultyError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "gui@raid_diff";

            return null;
        }

        public override string GetExitNotificationError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "ExitNotification";

            return null;
        }

        public override string GetDurabilityPropsError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "GUI@weapon_props_durability";

            return null;
        }

        public override string GetBuyBrokenWeaponError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "BuyBrokenWeapon";

            return null;
        }

        public override string GetTargetError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "target";

            return null;
        }

        public override string GetBackButtonError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "Invoke BackButton. Object {0}";

            return null;
        }

        public override string GetNewlineError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "\r\n";

            return null;
        }


        public override string GetDefaultError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "ACHIEVEMENT_ID_PLACEHOLDER";

            return null;
        }

        public override string GetWeaponMaskError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "Сумарное количество масок на оружие не должно быть более 4-х";

            return null;
        }

        public override string GetSeparatorError()
        {
            if(rewardsGenerate == null || rewardsGenerate.Count == 0)
                return "/";

            return null;
        }

    }
}
