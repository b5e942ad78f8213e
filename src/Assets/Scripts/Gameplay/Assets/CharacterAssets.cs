/*
 * Holds the editable base stats, movement tuning and health-bar layout values for one character as
 * serialized Unity fields. Its validation method reports a message when no prefab is assigned and
 * null otherwise.
 */
using System;
using Telravo.Serialized;
using UnityEngine;

namespace Defense.Core.Assets
{
    [Serializable]
    public class CharacterAssets : ActionAsset
    {
        [Tooltip("Character Prefab")] public PrefabAsset prefab;
        [Tooltip("Skin")] public int skin;
        [Tooltip("Health Points")] public float hp_max_base;
        [Tooltip("HP Regen")] public float hp_reg_base;
        [Tooltip("HP Regen Delay")] public float hp_reg_delay;
        [Tooltip("Range")] public float range_base;
        [Tooltip("Physical Damage")] public float dmg_base;
        [Tooltip("Crit Chance")] public float crit_chance_base;
        /// <summary>
        /// Attack rate is stored as whole attacks per ten seconds, so a value of 15 corresponds to
        /// 1.5 attacks per second.
        /// </summary>
        [Tooltip("Attack speed (a10)")] public int attacks_per_10sec;
        [Tooltip("Defense Ph")] public float pdef_base;
        [Tooltip("Magic Defense")] public float mdef_base;
        [Tooltip("Dodge Chance")] public float base_dodge_chance;

        /// <summary>
        /// A Header attribute starts a new inspector section, so the fields after it appear under
        /// Movement until the next Header.
        /// </summary>
        [Header("Movement")][Tooltip("Fwd Speed")] public float speed_forward;
        [Tooltip("Bwd Speed")] public float speed_backward;
        [Tooltip("Acceleration")] public float acceleration;
        [Tooltip("decelereation")] public float deceleration;
        [Tooltip("Knockback")] public float knockback_speed_base;
        [Tooltip("Knockback fading")] public float knockback_deceleration;
        [Tooltip("Move test distance")] public float move_test_distance;
        [Header("Infografic")][Tooltip("Infografic offset")] public Vector2 infografic_offset;
        [Tooltip("HP bar width")] public float hp_bar_width;

        /// <summary>
        /// Returns a message string when the asset is invalid and null when it passes; only the
        /// prefab reference is checked, so zero or negative stat values are accepted.
        /// </summary>
        public override string ActionValidation18()
        {
            if (prefab == null)
            {
                return "Префаб объекта должен быть назначен";
            }

            return null;
        }
    }
}
