/*
 * Describes a weapon tree: its name, description and icon, a main weapon, and lists of started,
 * regular and broken weapons. It also holds a shield flag together with its own lists of started
 * and regular shields.
 */
using System;
using System.Collections.Generic;
using Telravo;
using Telravo.Serialized;
using UnityEngine;

namespace Defense.Core.Assets
{
	[Serializable]
	public class WeaponTreeAsset : Scriptable
	{
		#region Info
		[Tooltip("Name")]
		public StringLocalizationAsset name_tag;
		[Tooltip("Description")]
		public StringLocalizationAsset description_tag;
		[Tooltip("Icon 250")]
		public SpriteAsset icon250;
		#endregion

		#region Weapons
		[Tooltip("Main Weapon")]
		[ComponentType(typeof(WeaponAsset), int.MaxValue, false)]
		public WeaponAsset mainWeapon;
		[Tooltip("Started Weapon")]
		[ComponentType(typeof(WeaponAsset), int.MaxValue, false)]
		public List<WeaponAsset> startedWeapon;
		[Tooltip("Weapons")]
		[ComponentType(typeof(WeaponAsset), int.MaxValue, false)]
		public List<WeaponAsset> weapons;
		[Tooltip("Broken Weapon")]
		[ComponentType(typeof(WeaponAsset), int.MaxValue, false)]
		public List<WeaponAsset> brokenWeapon;
		#endregion

		#region Shields
		[Tooltip("Use Shield")]
		public bool shield;
		[Tooltip("Started Shields")]
		[ComponentType(typeof(WeaponAsset), int.MaxValue, false)]
		public List<WeaponAsset> startedShields;
		[Tooltip("Shields")]
		[ComponentType(typeof(WeaponAsset), int.MaxValue, false)]
		public List<WeaponAsset> shields;
		#endregion

		/// <summary>
		/// A read-only alias for mainWeapon. It has no setter, so changing the main weapon goes
		/// through the field.
		/// </summary>
		public WeaponAsset weaponAsset
		{
			get { return mainWeapon; }
		}
	}
}
