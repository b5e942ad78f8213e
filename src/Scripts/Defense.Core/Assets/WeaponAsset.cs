/*
 * A weapon or shield definition that extends DamageAsset and acts as a shop card through
 * AssetBase. Its three AssetBase methods return chooseType, name_tag and icon250, and the
 * interface's default methods route back to those three. It also carries price, required level,
 * combat numbers, two mask lists and grade weapons.
 */
using System;
using System.Collections.Generic;
using Telravo;
using Telravo.Serialized;
using UnityEngine;

namespace Defense.Core.Assets
{
	[Serializable]
	public class WeaponAsset : DamageAsset, AssetBase
	{
		#region Info
		[Tooltip("Name")]
		public StringLocalizationAsset name_tag;
		[Tooltip("Description")]
		public StringLocalizationAsset description_tag;
		[Tooltip("Icon 250")]
		public SpriteAsset icon250;
		[Tooltip("Weapon prefab")]
		public PrefabAsset prefab;
		[Tooltip("Choose Type")]
		public CardChooseType chooseType;
		#endregion

		#region Properties
		[Tooltip("Weapon Type")]
		public WeaponType type;
		[Tooltip("Weapon Class")]
		public AssetClass Class;
		[Tooltip("Price")]
		public int price;
		[Tooltip("Required Level")]
		public int level;
		[Tooltip("Attack speed (a10)")]
		public int attack_per_10sec;
		[Tooltip("Range")]
		public float range;
		[Tooltip("Manacost")]
		public float manacost;
		[Tooltip("Amunition")]
		public int amunition;
		[Tooltip("Durability")]
		public int durability;
		[Tooltip("Defense Ph")]
		public float base_physic_defense;
		#endregion

		#region Masks
		[Tooltip("Equipment Masks")]
		[ComponentType(typeof(MaskAsset), int.MaxValue, false)]
		public List<MaskAsset> equipmentMasks;
		[Tooltip("Defense Masks")]
		[ComponentType(typeof(MaskAsset), int.MaxValue, false)]
		public List<MaskAsset> defenseMasks;
		#endregion

		#region Grades
		[Tooltip("Grades")]
		[ComponentType(typeof(WeaponAsset), int.MaxValue, false)]
		public List<WeaponAsset> gradesWeapons;
		[Tooltip("Instance")]
		public bool instance;
		/// <summary>
		/// Can hold any Scriptable, not only weapons, since its element type is the base class.
		/// </summary>
		[Tooltip("Links")]
		public List<Scriptable> linkes;
		#endregion

		public CardChooseType GetChooseType()
		{
			return chooseType;
		}

		public StringLocalizationAsset GetNameLocalizationPrimary()
		{
			// GetNameTag, GetNameLocalizationThirteenth and GetDescriptionId on AssetBase default
			// to this method, so through that interface all three return name_tag, not
			// description_tag.
			return name_tag;
		}

		public SpriteAsset GetShopIconPrimary()
		{
			// GetIcon and GetShopIconQuinary on AssetBase default to this method, so they also
			// return icon250.
			return icon250;
		}
	}
}
