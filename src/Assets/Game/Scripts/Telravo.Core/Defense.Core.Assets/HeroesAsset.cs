/*
 * Holds a hero's serialized setup: localized name and description, a preview sprite, eighteen
 * sound slots, three tiers of skill-tree lists, base mana values, a defense delay, a map avatar
 * prefab and a default weapon tree. The validation override walks the required fields in a fixed
 * order and returns the message for the first gap it finds. Only when everything it checks is
 * present does it hand over to the base class validation. Because of this order, a hero missing
 * several pieces reports one problem at a time.
 */
using System;
using System.Collections.Generic;
using Telravo.Serialized;
using Telravo;
using UnityEngine;

namespace Defense.Core.Assets
{
	[Serializable]
	public class HeroesAsset : CharacterAssets
	{
		#region Fields
		
		[Tooltip("Name")]
		public StringLocalizationAsset name_tag;
		[Tooltip("Description")]
		public StringLocalizationAsset description_tag;
		[Tooltip("Preview Sprite")]
		public SpriteAsset			icon828_810;
		/// <summary>
		/// Each of the eighteen sound fields carries the same serialized name, and every one must
		/// be non-null for validation to pass.
		/// </summary>
		[Tooltip("Fwd sound")]
		[SerializedName("Audio")]
		public AudioAsset fwd_audio;
		[Tooltip("Bwd sound")]
		[SerializedName("Audio")]
		public AudioAsset bwd_audio;
		[Tooltip("Death sound")]
		[SerializedName("Audio")]
		public AudioAsset death_audio;
		[Tooltip("Block sound")]
		[SerializedName("Audio")]
		public AudioAsset hit_block_audio;
		[Tooltip("Joy sound")]
		[SerializedName("Audio")]
		public AudioAsset joy_audio;

		[Tooltip("1h attack sound")]
		[SerializedName("Audio")]
		public AudioAsset onehand_combo_1_audio;
		[Tooltip("1h combo2 sound")]
		[SerializedName("Audio")]
		public AudioAsset onehand_combo_2_audio;
		[Tooltip("1h combo3 sound")]
		[SerializedName("Audio")]
		public AudioAsset onehand_combo_3_audio;

		[Tooltip("2h attack sound")]
		[SerializedName("Audio")]
		public AudioAsset twohand_combo_1_audio;
		[Tooltip("2h combo2 sound")]
		[SerializedName("Audio")]
		public AudioAsset twohand_combo_2_audio;
		[Tooltip("2h combo3 sound")]
		[SerializedName("Audio")]
		public AudioAsset twohand_combo_3_audio;

		[Tooltip("wand attack sound")]
		[SerializedName("Audio")]
		public AudioAsset wand_combo_1_audio;
		[Tooltip("wand combo2 sound")]
		[SerializedName("Audio")]
		public AudioAsset wand_combo_2_audio;
		[Tooltip("wand combo3 sound")]
		[SerializedName("Audio")]
		public AudioAsset wand_combo_3_audio;

		[Tooltip("bow attack sound")]
		[SerializedName("Audio")]
		public AudioAsset bow_combo_1_audio;
		[Tooltip("bow combo2 sound")]
		[SerializedName("Audio")]
		public AudioAsset bow_combo_2_audio;
		[Tooltip("bow combo3 sound")]
		[SerializedName("Audio")]
		public AudioAsset bow_combo_3_audio;

		[Tooltip("Reload sound")]
		[SerializedName("Audio")]
		public AudioAsset reload_audio;

		/// <summary>
		/// These are three skill-tree tiers. Each list must hold at least one entry, and a null
		/// list fails the same way as an empty one.
		/// </summary>
		[Header("Base parameters")]
		[Tooltip("Basic Skills")]
		[ComponentType(typeof(SkillTreesAsset), int.MaxValue, false)]
		public List<SkillTreesAsset> base_skillTrees;
		[Tooltip("Middle Skills")]
		[ComponentType(typeof(SkillTreesAsset), int.MaxValue, false)]
		public List<SkillTreesAsset> middle_skillTrees;
		[Tooltip("Ultra Skills")]
		[ComponentType(typeof(SkillTreesAsset), int.MaxValue, false)]
		public List<SkillTreesAsset> ultra_skillTrees;
		/// <summary>
		/// The mana maximum, mana regeneration and defense delay are not range-checked by the
		/// validator, so zero or negative values pass.
		/// </summary>
		[Tooltip("Mana Points")]
		public float mp_max_base;
		[Tooltip("Mana Regen")]
		public float mp_reg_base;
		[Tooltip("Defense mask delay")]
		public float defense_delay;
		[Tooltip("Map Avatar Prefab")]
		public PrefabAsset mapAvatarPrefab;
		/// <summary>
		/// Must be non-null. It is checked after the map avatar prefab and before any audio field.
		/// </summary>
		[Tooltip("Default weapon tree")]
		[FieldLabel("Это всего лишь указатель на ассет оружия по умолчанию, для того чтобы игрок мог его поменять и вернуть обратно оружие" +
		      "  должно быть разблокированно в левелапе")]
		[ComponentType(typeof(WeaponTreeAsset), int.MaxValue, false)]
		public WeaponTreeAsset weaponTreeDefault;

		
		#endregion
		#region Inherit

		/// <summary>
		/// Each check returns immediately on failure, so later fields are only inspected once
		/// earlier ones pass. The name and description tags are never examined here.
		/// </summary>
		public override string ActionValidation18 ()
		{
			if (icon828_810 == null)
				return "Спрайт привью героя должен быть назначен";
			// Example: an asset with an empty base list and a null avatar prefab reports only the
			// base skill-tree message, because that check comes first.
			if (base_skillTrees == null || base_skillTrees.Count == 0) {
				return "Список базовых скилл три должен быть назначен";
			}
			if (middle_skillTrees == null || middle_skillTrees.Count == 0) {
				return "Список middle скилл три должен быть назначен";
			}
			if (ultra_skillTrees == null || ultra_skillTrees.Count == 0) {
				return "Список ultra скилл три должен быть назначен";
			}
			if (mapAvatarPrefab == null) {
				return "Префаб аватара для карты должен быть назначен";
			}
			if (weaponTreeDefault == null) {
				return "Оружие по умолчанию должно быть назначенно";
			}
			// All eighteen sounds share one combined message, so the result does not say which
			// slot is empty.
			if (fwd_audio == null || bwd_audio == null || death_audio == null || hit_block_audio == null ||
			    joy_audio == null ||
			    onehand_combo_1_audio == null || onehand_combo_2_audio == null || onehand_combo_3_audio == null ||
			    twohand_combo_1_audio == null || twohand_combo_2_audio == null || twohand_combo_3_audio == null ||
			    wand_combo_1_audio == null || wand_combo_2_audio == null || wand_combo_3_audio == null ||
			    bow_combo_1_audio == null || bow_combo_2_audio == null || bow_combo_3_audio == null ||
			    reload_audio == null) {
				return "Один из аудиоассетов == null";
			}
			// Reached only when every field checked above is set; the base class result is
			// returned unchanged.
			return base.ActionValidation18 ();
		}
		
		#endregion
	}
}
