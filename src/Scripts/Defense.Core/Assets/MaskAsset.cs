/*
 * An action asset that describes a timed modifier: its icon, time and timescale, a ConditionKind,
 * a few flags, an effect and extra weapons. It also holds plain numeric fields in three groups:
 * base stats, damage by shell type, and damage by weapon type or class.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Telravo;
using Telravo.Serialized;

namespace Defense.Core.Assets
{
	[Serializable]
	public class MaskAsset : ActionAsset
	{
		[Tooltip("Icon 126")]
		public SpriteAsset icon126;
		[Tooltip("Time")]
		public float time;
		[Tooltip("Timescale")]
		public float timescale;
		/// <summary>
		/// Stun is 1, and Muted and MJJKLPMAHOE share that value, so an asset set to any of them
		/// stores the same number.
		/// </summary>
		[Tooltip("Condition")]
		public ConditionKind condition;
		[Tooltip("Negative")]
		public bool negative;
		[Tooltip("Tower")]
		public bool tower;
		[Tooltip("Disable On Boss")]
		public bool disbleOnBoss;
		/// <summary>
		/// Holds a single FXAsset despite the plural name. That asset's duration of 0 means an
		/// endless effect.
		/// </summary>
		[Tooltip("FX")]
		[ComponentType(typeof(FXAsset), int.MaxValue, false)]
		public FXAsset fxes;
		[Tooltip("Mask Weapon")]
		[ComponentType(typeof(WeaponAsset), int.MaxValue, false)]
		public List<WeaponAsset> maskWeapon;

		#region Stats
		/// <summary>
		/// This is the only int among the stats, and the rest are floats. Many come in pairs, with
		/// an _m field beside its plain counterpart.
		/// </summary>
		public int attack_per_10_sec;
		public float dmg_m;
		public float dmg_magic_m;
		public float dmg_persec;
		public float dmg_persec_m;
		public float crit_chanse;
		public float crit_chanse_m;
		public float crit_damage_mult;
		public float attack_per_10_sec_m;
		public float dodge_chance;
		public float dodge_chance_m;
		public float pdef;
		public float pdef_m;
		public float mdef;
		public float mdef_m;
		public float range;
		public float range_m;
		public float hp_max;
		public float hp_max_m;
		public float hp_reg_persec;
		public float hp_reg_persec_m;
		public float mp_max;
		public float mp_max_m;
		public float mp_reg_persec;
		public float mp_reg_persec_m;
		public float knockback_speed;
		#endregion

		#region Shell Type
		/// <summary>
		/// There is one _add and one _red field for each of the nine ShellKind values, listed
		/// alphabetically rather than in enum order.
		/// </summary>
		public float ballistic_shell_type_dmg_add;
		public float ballistic_shell_type_dmg_red;
		public float crossbow_shell_type_dmg_add;
		public float crossbow_shell_type_dmg_red;
		public float fire_shell_type_dmg_add;
		public float fire_shell_type_dmg_red;
		public float ice_shell_type_dmg_add;
		public float ice_shell_type_dmg_red;
		public float light_shell_type_dmg_add;
		public float light_shell_type_dmg_red;
		public float poison_shell_type_dmg_add;
		public float poison_shell_type_dmg_red;
		public float skill_shell_type_dmg_add;
		public float skill_shell_type_dmg_red;
		public float unit_shell_type_dmg_add;
		public float unit_shell_type_dmg_red;
		public float wand_shell_type_dmg_add;
		public float wand_shell_type_dmg_red;
		#endregion

		#region Weapon Type / Class
		/// <summary>
		/// The type fields cover onehand, twohand, bow and wand. The five class fields match
		/// AssetClass's five values, listed alphabetically.
		/// </summary>
		public float onehand_type_damage_additional;
		public float twohand_type_damage_additional;
		public float bow_type_damage_additional;
		public float wand_type_damage_additional;
		public float axe_class_damage_additional;
		public float bow_class_damage_additional;
		public float hammer_class_damage_additional;
		public float sword_class_damage_additional;
		public float wand_class_damage_additional;
		#endregion
	}
}
