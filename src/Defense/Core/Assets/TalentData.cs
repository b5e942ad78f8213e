/*
 * Holds one set of talent stat values as public serializable fields and sums two such sets field
 * by field. Add does the work by adding each of b's values into the matching field of a and
 * returning a. Append, Blend, Merge and Sum forward to Add, and Combine has its own copy of the
 * same body. No method creates a new TalentData, so the first argument acts as the accumulator and
 * is changed by every call. The price field is the one field the sums leave alone.
 */
using System;
using UnityEngine;
using Telravo.Serialized;

namespace Defense.Core.Assets
{
	[Serializable]
	public class TalentData
	{
		/// <summary>
		/// Every field from here through weapon_durability is summed by Add and Combine. A zero in
		/// b leaves a's value as it was, so a newly constructed TalentData, whose fields all
		/// default to zero, adds nothing.
		/// </summary>
		public float base_damage;
		public float base_magic_damage;
		public float base_health;
		public float health_regen;
		public float base_crit_chance;
		public float crit_damage_mult;
		public float base_physic_defense;
		public float shield_pdef_add;
		public float base_dodge_chance;
		public float base_mana;
		public float base_mana_regen;
		/// <summary>
		/// start_currency, amunition and weapon_durability are int, so the sums add them as
		/// integers. For example, 3 + 2 gives exactly 5, while the float fields carry float
		/// rounding.
		/// </summary>
		public int start_currency;
		public float simple_damage_reduction;
		public float air_damage_reduction;
		public float big_damage_reduction;
		public float small_damage_reduction;
		public float armored_damage_reduction;
		public float magic_damage_reduction;
		public float archer_damage_reduction;
		public float boss_damage_reduction;
		public float simple_damage_additional;
		public float air_damage_additional;
		public float big_damage_additional;
		public float small_damage_additional;
		public float armored_damage_additional;
		public float magic_damage_additional;
		public float archer_damage_additional;
		public float boss_damage_additional;
		public float sword_class_damage_additional;
		public float axe_class_damage_additional;
		public float hammer_class_damage_additional;
		public float wand_class_damage_additional;
		public float bow_class_damage_additional;
		public float onehand_type_damage_additional;
		public float twohand_type_damage_additional;
		public float bow_type_damage_additional;
		public float wand_type_damage_additional;
		public float shell_damage_reduction;
		public float tower_damage_additional;
		public float item_drop_chance;
		public float manacost_red_base_mult;
		public float manacost_red_middle_mult;
		public float manacost_red_ultra_mult;
		public float cooldown_red_ultra_mult;
		public float exp_mult;
		public float ballistic_shell_type_dmg_add;
		public float crossbow_shell_type_dmg_add;
		public float fire_shell_type_dmg_add;
		public float ice_shell_type_dmg_add;
		public float light_shell_type_dmg_add;
		public float poison_shell_type_dmg_add;
		public float skill_shell_type_dmg_add;
		public float unit_shell_type_dmg_add;
		public float wand_shell_type_dmg_add;
		public int amunition;
		public float weapon_manacost_reduction;
		public int weapon_durability;
		/// <summary>
		/// price is not touched by Add or Combine, so a summed result keeps the price of a,
		/// whatever b holds.
		/// </summary>
		public int price;

		// методы необходимы для складывания эффектов.
		public static TalentData Add(TalentData a, TalentData b)
		{
			// Each line reads one field of b and writes the total into the same field of a. b
			// itself is never modified.
			a.base_damage += b.base_damage;
			a.base_magic_damage += b.base_magic_damage;
			a.base_health += b.base_health;
			a.health_regen += b.health_regen;
			a.base_crit_chance += b.base_crit_chance;
			a.crit_damage_mult += b.crit_damage_mult;
			a.base_physic_defense += b.base_physic_defense;
			a.shield_pdef_add += b.shield_pdef_add;
			a.base_dodge_chance += b.base_dodge_chance;
			a.base_mana += b.base_mana;
			a.base_mana_regen += b.base_mana_regen;
			a.start_currency += b.start_currency;
			a.simple_damage_reduction += b.simple_damage_reduction;
			a.air_damage_reduction += b.air_damage_reduction;
			a.big_damage_reduction += b.big_damage_reduction;
			a.small_damage_reduction += b.small_damage_reduction;
			a.armored_damage_reduction += b.armored_damage_reduction;
			a.magic_damage_reduction += b.magic_damage_reduction;
			a.archer_damage_reduction += b.archer_damage_reduction;
			a.boss_damage_reduction += b.boss_damage_reduction;
			a.simple_damage_additional += b.simple_damage_additional;
			a.air_damage_additional += b.air_damage_additional;
			a.big_damage_additional += b.big_damage_additional;
			a.small_damage_additional += b.small_damage_additional;
			a.armored_damage_additional += b.armored_damage_additional;
			a.magic_damage_additional += b.magic_damage_additional;
			a.archer_damage_additional += b.archer_damage_additional;
			a.boss_damage_additional += b.boss_damage_additional;
			a.sword_class_damage_additional += b.sword_class_damage_additional;
			a.axe_class_damage_additional += b.axe_class_damage_additional;
			a.hammer_class_damage_additional += b.hammer_class_damage_additional;
			a.wand_class_damage_additional += b.wand_class_damage_additional;
			a.bow_class_damage_additional += b.bow_class_damage_additional;
			a.onehand_type_damage_additional += b.onehand_type_damage_additional;
			a.twohand_type_damage_additional += b.twohand_type_damage_additional;
			a.bow_type_damage_additional += b.bow_type_damage_additional;
			a.wand_type_damage_additional += b.wand_type_damage_additional;
			a.shell_damage_reduction += b.shell_damage_reduction;
			a.tower_damage_additional += b.tower_damage_additional;
			a.item_drop_chance += b.item_drop_chance;
			a.manacost_red_base_mult += b.manacost_red_base_mult;
			a.manacost_red_middle_mult += b.manacost_red_middle_mult;
			a.manacost_red_ultra_mult += b.manacost_red_ultra_mult;
			a.cooldown_red_ultra_mult += b.cooldown_red_ultra_mult;
			a.exp_mult += b.exp_mult;
			a.ballistic_shell_type_dmg_add += b.ballistic_shell_type_dmg_add;
			a.crossbow_shell_type_dmg_add += b.crossbow_shell_type_dmg_add;
			a.fire_shell_type_dmg_add += b.fire_shell_type_dmg_add;
			a.ice_shell_type_dmg_add += b.ice_shell_type_dmg_add;
			a.light_shell_type_dmg_add += b.light_shell_type_dmg_add;
			a.poison_shell_type_dmg_add += b.poison_shell_type_dmg_add;
			a.skill_shell_type_dmg_add += b.skill_shell_type_dmg_add;
			a.unit_shell_type_dmg_add += b.unit_shell_type_dmg_add;
			a.wand_shell_type_dmg_add += b.wand_shell_type_dmg_add;
			a.amunition += b.amunition;
			a.weapon_manacost_reduction += b.weapon_manacost_reduction;
			a.weapon_durability += b.weapon_durability;
			// Returns the very reference passed as a, not a copy, so a chain such as Add(Add(x,
			// y), z) writes everything into x.
			return a;
		}

		/// <summary>
		/// These four forward straight to Add, so they change and return a in the same way and
		/// behave the same on null or shared arguments.
		/// </summary>
		public static TalentData Append(TalentData a, TalentData b) { return Add(a, b); }
		public static TalentData Blend(TalentData a, TalentData b) { return Add(a, b); }
		public static TalentData Merge(TalentData a, TalentData b) { return Add(a, b); }
		public static TalentData Sum(TalentData a, TalentData b) { return Add(a, b); }

		/// <summary>
		/// Repeats the body of Add field for field, in the same order and with price likewise
		/// skipped, so it gives the same result as Add. A field added to only one of the two bodies
		/// would make the two methods give different results.
		/// </summary>
		public static TalentData Combine(TalentData a, TalentData b)
		{
			a.base_damage += b.base_damage;
			a.base_magic_damage += b.base_magic_damage;
			a.base_health += b.base_health;
			a.health_regen += b.health_regen;
			a.base_crit_chance += b.base_crit_chance;
			a.crit_damage_mult += b.crit_damage_mult;
			a.base_physic_defense += b.base_physic_defense;
			a.shield_pdef_add += b.shield_pdef_add;
			a.base_dodge_chance += b.base_dodge_chance;
			a.base_mana += b.base_mana;
			a.base_mana_regen += b.base_mana_regen;
			a.start_currency += b.start_currency;
			a.simple_damage_reduction += b.simple_damage_reduction;
			a.air_damage_reduction += b.air_damage_reduction;
			a.big_damage_reduction += b.big_damage_reduction;
			a.small_damage_reduction += b.small_damage_reduction;
			a.armored_damage_reduction += b.armored_damage_reduction;
			a.magic_damage_reduction += b.magic_damage_reduction;
			a.archer_damage_reduction += b.archer_damage_reduction;
			a.boss_damage_reduction += b.boss_damage_reduction;
			a.simple_damage_additional += b.simple_damage_additional;
			a.air_damage_additional += b.air_damage_additional;
			a.big_damage_additional += b.big_damage_additional;
			a.small_damage_additional += b.small_damage_additional;
			a.armored_damage_additional += b.armored_damage_additional;
			a.magic_damage_additional += b.magic_damage_additional;
			a.archer_damage_additional += b.archer_damage_additional;
			a.boss_damage_additional += b.boss_damage_additional;
			a.sword_class_damage_additional += b.sword_class_damage_additional;
			a.axe_class_damage_additional += b.axe_class_damage_additional;
			a.hammer_class_damage_additional += b.hammer_class_damage_additional;
			a.wand_class_damage_additional += b.wand_class_damage_additional;
			a.bow_class_damage_additional += b.bow_class_damage_additional;
			a.onehand_type_damage_additional += b.onehand_type_damage_additional;
			a.twohand_type_damage_additional += b.twohand_type_damage_additional;
			a.bow_type_damage_additional += b.bow_type_damage_additional;
			a.wand_type_damage_additional += b.wand_type_damage_additional;
			a.shell_damage_reduction += b.shell_damage_reduction;
			a.tower_damage_additional += b.tower_damage_additional;
			a.item_drop_chance += b.item_drop_chance;
			a.manacost_red_base_mult += b.manacost_red_base_mult;
			a.manacost_red_middle_mult += b.manacost_red_middle_mult;
			a.manacost_red_ultra_mult += b.manacost_red_ultra_mult;
			a.cooldown_red_ultra_mult += b.cooldown_red_ultra_mult;
			a.exp_mult += b.exp_mult;
			a.ballistic_shell_type_dmg_add += b.ballistic_shell_type_dmg_add;
			a.crossbow_shell_type_dmg_add += b.crossbow_shell_type_dmg_add;
			a.fire_shell_type_dmg_add += b.fire_shell_type_dmg_add;
			a.ice_shell_type_dmg_add += b.ice_shell_type_dmg_add;
			a.light_shell_type_dmg_add += b.light_shell_type_dmg_add;
			a.poison_shell_type_dmg_add += b.poison_shell_type_dmg_add;
			a.skill_shell_type_dmg_add += b.skill_shell_type_dmg_add;
			a.unit_shell_type_dmg_add += b.unit_shell_type_dmg_add;
			a.wand_shell_type_dmg_add += b.wand_shell_type_dmg_add;
			a.amunition += b.amunition;
			a.weapon_manacost_reduction += b.weapon_manacost_reduction;
			a.weapon_durability += b.weapon_durability;
			// Like Add, returns a itself after the in-place update, so the caller's first argument
			// already holds the total.
			return a;
		}
	}
}
