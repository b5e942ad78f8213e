/*
 * Describes a weighted, colored entry that carries a serialized list of ItemAsset references and
 * implements IWeighted. Every weight getter and the Weight property read the single weight field,
 * so they always agree. The string checks each test only whether equipmentItems is null or empty,
 * returning a fixed message in that case and null otherwise. Nothing here writes either field, so
 * all results depend only on serialized data.
 */
using Telravo;
using Telravo.Serialized;
using System.Collections.Generic;
using System;
using UnityEngine;

namespace Defense.Core.Assets
{
    [Serializable]
    public class RunaAsset : Scriptable, IWeighted
    {
        [TooltipAttribute("Runa Color")]
        public AssetColor color;

        /// <summary>
        /// Every weight getter and Weight return this field unchanged. With weight = 5, GetWeight,
        /// GetWeightMin, GetWeightMax and GetWeightTotal all return 5, so min and max coincide.
        /// </summary>
        [TooltipAttribute("Generator Weight")]
        public int weight;

        /// <summary>
        /// Every string method below checks this list for null or emptiness; the items themselves
        /// are never inspected.
        /// </summary>
        [TooltipAttribute("Equipment Item")]
        [ComponentType(typeof(ItemAsset), 1, false)]
        public List<ItemAsset> equipmentItems;

        [System.Runtime.CompilerServices.SpecialName]
        public void SetWeight(int value) { }

        [System.Runtime.CompilerServices.SpecialName]
        public int GetWeight()
        {
            return weight;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void SetWeightLevel(int value) { }

        [System.Runtime.CompilerServices.SpecialName]
        public void SetWeightBonus(int value) { }

        [System.Runtime.CompilerServices.SpecialName]
        public void SetWeightLimit(int value) { }

        [System.Runtime.CompilerServices.SpecialName]
        public int GetWeightValue()
        {
            return weight;
        }

        public virtual string GetPrimaryError()
        {
            // Null must be tested first so Count is never read on a missing list; the
            // short-circuit || gives that order.
            if(equipmentItems == null || equipmentItems.Count == 0)
                return "ACHIEVEMENT_ID_PLACEHOLDER";

            return null;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public int GetWeightCurrent()
        {
            return weight;
        }

        public virtual string GetPlayTimeError()
        {
            if(equipmentItems == null || equipmentItems.Count == 0)
                return "Показать время игры";

            return null;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public int GetWeightMax()
        {
            return weight;
        }

        public virtual string GetDeathError()
        {
            if(equipmentItems == null || equipmentItems.Count == 0)
                return "death";

            return null;
        }

        /// <summary>
        /// Returns a key-like identifier rather than prose. As with the others, the result is
        /// non-null only for a null or empty list.
        /// </summary>
        public virtual string GetTalentError()
        {
            if(equipmentItems == null || equipmentItems.Count == 0)
                return "gui@talent_max_btn";

            return null;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void SetWeightCap(int value) { }

        [System.Runtime.CompilerServices.SpecialName]
        public int GetWeightMin()
        {
            return weight;
        }

        public virtual string GetDefenseError()
        {
            if(equipmentItems == null || equipmentItems.Count == 0)
                return "GUI@weapon_props_defense";

            return null;
        }

        public virtual string GetPostScoreError()
        {
            // The text is returned with {0} and {1} still unfilled, so a later format call needs
            // two arguments.
            if(equipmentItems == null || equipmentItems.Count == 0)
                return "SOCIAL: Post {0} score to {1} leaderboard";

            return null;
        }

        public virtual string GetDurationError()
        {
            // Although the text speaks of a duration, only the equipment list's emptiness decides
            // the result, as in every other check here.
            if(equipmentItems == null || equipmentItems.Count == 0)
                return "Длительность эффекта должна быть > 0";

            return null;
        }

        public virtual string GetDiamondsError()
        {
            if(equipmentItems == null || equipmentItems.Count == 0)
                return "Контент уведомления о недостаточном колличестве алмазов должен быть назначен";

            return null;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void SetWeightStep(int value) { }

        /// <summary>
        /// The text and condition match GetEquipmentError in RunaComboAsset.
        /// </summary>
        public virtual string GetEquipmentError()
        {
            if(equipmentItems == null || equipmentItems.Count == 0)
                return "Not equipment items";

            return null;
        }

        public virtual string GetPullError()
        {
            if(equipmentItems == null || equipmentItems.Count == 0)
                return "pull";

            return null;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public int GetWeightBase()
        {
            return weight;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public int GetWeightTotal()
        {
            return weight;
        }


        /// <summary>
        /// The getter exposes the same field as the GetWeight* methods.
        /// </summary>
        public int Weight { get { return weight; } set { } }

        public virtual string GetTargetsError()
        {
            if(equipmentItems == null || equipmentItems.Count == 0)
                return "Не наденны таргеты для ключей у нода уровня ";

            return null;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void SetWeightOffset(int value) { }
    }
}
