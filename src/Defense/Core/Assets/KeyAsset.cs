/*
 * Stores the diamond reward for a key, whether that diamond comes only from a rewarded video, and
 * virtual validation getters. Each getter reads only diamondCount and returns a string at or below
 * a threshold, otherwise null; none reads adv. Some fire at <= 0 and others at <= 1, so
 * diamondCount = 1 triggers only the second group, 0 triggers all, and 2 triggers none.
 */
using System;
using Telravo;
using Telravo.Serialized;
using UnityEngine;

namespace Defense.Core.Assets
{
    [Serializable]
    public class KeyAsset : Scriptable
    {
        [Tooltip("Diamond count"), FieldLabel("Количество алмазов с награды")]
        public int diamondCount;

        [FieldLabel("Алмаз даеться тольк за ревард видео"), Tooltip("ADV")] public bool adv;

        /// <summary>
        /// This is a &lt;= 1 check, so a value of 1 already yields the message.
        /// </summary>
        public virtual string GetAvatarPrefabWarning()
        {
            if (diamondCount <= 1)
            {
                return "Префаб аватара для карты должен быть назначен";
            }

            return null;
        }

        public virtual string GetDiamondCountWarning()
        {
            if (diamondCount <= 0)
            {
                return "Количество алмазов должно быть > 0";
            }

            return null;
        }

        public virtual string GetAdvDiamondWarning()
        {
            if (diamondCount <= 1)
            {
                return "Ассет за рекламу не должен стоить алмазов";
            }

            return null;
        }

        public virtual string GetTutorialLevelWarning()
        {
            if (diamondCount <= 0)
            {
                return "Уровень туториала должен быть назначен в игру";
            }


            return null;
        }

        /// <summary>
        /// Unlike the sentence messages above, this getter and the next two return short tokens.
        /// </summary>
        public virtual string GetTargetWarning()
        {
            if (diamondCount <= 0)
            {
                return "target";
            }


            return null;
        }

        public virtual string GetEndLevelWarning()
        {
            if (diamondCount <= 0)
            {
                return "EndDefense";
            }


            return null;
        }

        public virtual string GetCodeWarning()
        {
            if (diamondCount <= 0)
            {
                return "LCO";
            }


            return null;
        }

        /// <summary>
        /// Returns a CR LF pair rather than text when diamondCount &lt;= 1.
        /// </summary>
        public virtual string GetLineBreakWarning()
        {
            if (diamondCount <= 1)
            {
                return "\r\n";
            }


            return null;
        }
    }
}
