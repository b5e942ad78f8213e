/*
 * Stores a serialized list of ItemAsset references together with a left and a right AssetColor,
 * and offers virtual string checks. Each check tests only whether equipmentItems is null or empty.
 * It returns its fixed message in that case, or null when the list has at least one entry. One
 * check builds its message through LiteralDecryptor; the rest return constants. The checks share
 * no state besides the list and can run in any order.
 */
using Telravo;
using Telravo.Serialized;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Defense.Core.Assets
{
    [Serializable]
    public class RunaComboAsset : Scriptable
    {
        [TooltipAttribute("Equipment Item")]
        [ComponentType(typeof(ItemAsset), 1, false)]
        public List<ItemAsset> equipmentItems;

        [TooltipAttribute("Color Left")]
        public AssetColor colorLeft;

        [TooltipAttribute("Color Right")]
        public AssetColor colorRight;

        public virtual string GetPlayError()
        {
            // The short-circuit || keeps Count from being read on a null list, so a missing list
            // reports the message rather than throwing.
            if(equipmentItems == null || equipmentItems.Count == 0)
                return "Play";

            // Null stands for the pass case in every check of this class.
            return null;
        }

        public virtual string GetAchievementError()
        {
            if(equipmentItems == null || equipmentItems.Count == 0)
                return "gui@achieve_completed";

            return null;
        }

        public virtual string GetGraphError()
        {
            if(equipmentItems == null || equipmentItems.Count == 0)
                return "Graf не должен быть пустым";

            return null;
        }

        public virtual string GetEquipmentError()
        {
            if(equipmentItems == null || equipmentItems.Count == 0)
                return "Not equipment items";

            return null;
        }

        public virtual string GetPurchaseError()
        {
            if(equipmentItems == null || equipmentItems.Count == 0)
                return "Контент подтверждения покупки алмазов должен быть назначен";

            return null;
        }

        public virtual string GetDecryptedError()
        {
            // The message comes from LiteralDecryptor.Decrypt.DecryptLiteral applied to a fixed
            // byte array with the flag true. Because the call sits inside the if, it runs only for
            // a null or empty list, and its return value is passed back unchanged.
            if(equipmentItems == null || equipmentItems.Count == 0)
                return LiteralDecryptor.Decrypt.DecryptLiteral(new byte[] { 17, 24, 94, 73, 145, 46, 96, 132, 191, 34, 131, 83, 156, 197, 3, 245, 131, 1, 192, 53, 221, 54, 173, 132, 160, 205, 68, 192, 217, 8, 179, 117, 238, 230, 29, 157, 54, 10, 224, 246, 130, 21, 93, 70, 14, 214, 176, 33, 196, 71, 74, 241, 219, 69, 16, 75, 101, 156, 121, 89, 233, 22, 160, 222, 8, 41, 222, 188, 179, 165, 215, 91, 72, 109, 115, 243, 163, 199, 218, 253, 188, 102, 59, 232, 59, 138, 24, 124, 169, 125, 192, 34, 21, 5, 59, 226, 107, 229, 255, 121, 38, 171, 145, 184, 0, 221, 170, 192, 208, 61, 184, 201, 153, 252, 117, 64, 240, 190, 124, 49, 234, 134, 75, 33, 60, 195, 153, 173 }, true);

            return null;
        }

        public virtual string GetWaitError()
        {
            if(equipmentItems == null || equipmentItems.Count == 0)
                return "EWaitForNextWave";

            return null;
        }

        public virtual string GetGameplayError()
        {
            if(equipmentItems == null || equipmentItems.Count == 0)
                return "Gameplay";

            return null;
        }

        public virtual string GetAutoAttackError()
        {
            if(equipmentItems == null || equipmentItems.Count == 0)
                return "AutoAttackEnumerator";

            return null;
        }

        /// <summary>
        /// The text names a "min &lt; 0" condition, but no min is examined; the result follows the
        /// list check like every other method.
        /// </summary>
        public virtual string GetMinError()
        {
            if(equipmentItems == null || equipmentItems.Count == 0)
                return "min < 0";

            return null;
        }

        public virtual string GetStatusError()
        {
            if(equipmentItems == null || equipmentItems.Count == 0)
                return "everyplay@top_status_empty";

            return null;
        }

        public virtual string GetOffsetError()
        {
            if(equipmentItems == null || equipmentItems.Count == 0)
                return "offset";

            return null;
        }

        public virtual string GetWaveError()
        {
            // This mixed-script message is returned exactly as stored; nothing here formats or
            // translates it.
            if(equipmentItems == null || equipmentItems.Count == 0)
                return "Wave игры должен быть назначен";

            return null;
        }

        public virtual string GetPreloaderError()
        {
            if(equipmentItems == null || equipmentItems.Count == 0)
                return "Preloader/";

            return null;
        }

        public virtual string GetCardShopError()
        {
            if(equipmentItems == null || equipmentItems.Count == 0)
                return "CardShop";

            return null;
        }

        public virtual string GetMoveFlagError()
        {
            if(equipmentItems == null || equipmentItems.Count == 0)
                return "move_flag";

            return null;
        }

        public virtual string GetNotFoundError()
        {
            if(equipmentItems == null || equipmentItems.Count == 0)
                return "?NotFound";

            return null;
        }

        public virtual string GetRegenError()
        {
            if(equipmentItems == null || equipmentItems.Count == 0)
                return "HP regen";

            return null;
        }

        public virtual string GetTargetError()
        {
            if(equipmentItems == null || equipmentItems.Count == 0)
                return "target";

            return null;
        }

        public virtual string GetConditionError()
        {
            if(equipmentItems == null || equipmentItems.Count == 0)
                return "Condition";

            return null;
        }

        public virtual string GetAudioError()
        {
            if(equipmentItems == null || equipmentItems.Count == 0)
                return "Один из ГУИ аудио == null";

            return null;
        }

        public virtual string GetIndexError()
        {
            // The template has four placeholders, {0} through {3}. Formatting it with
            // string.Format needs four arguments in order, and passing fewer throws
            // FormatException.
            if(equipmentItems == null || equipmentItems.Count == 0)
                return "Индекс параметра {0} = {1}. Хотя объект {2} имеет в списке {3} значения. Индекс выходит за рамки массива";

            return null;
        }

        public virtual string GetPlaceholderError()
        {
            if(equipmentItems == null || equipmentItems.Count == 0)
                return "x";

            return null;
        }

        public virtual string GetTimerFormatError()
        {
            // The custom numeric format pads to at least two digits: string.Format("{0:00}:", 7)
            // gives "07:". A value of 125 gives "125:", because the pattern sets a minimum width,
            // not a maximum.
            if(equipmentItems == null || equipmentItems.Count == 0)
                return "{0:00}:";

            return null;
        }

        public virtual string GetDebugError()
        {
            if(equipmentItems == null || equipmentItems.Count == 0)
                return "Включить/Выключить дебаг таймменеджера";

            return null;
        }

        public virtual string GetMacrossError()
        {
            if(equipmentItems == null || equipmentItems.Count == 0)
                return "Macross ";

            return null;
        }
    }
}
