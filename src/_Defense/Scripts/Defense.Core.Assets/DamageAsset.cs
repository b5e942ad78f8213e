/*
 * Plain serialized damage settings layered on ActionAsset, with no logic of its own; code that
 * consumes the asset reads these public fields directly.
 */
using System;
using System.Collections.Generic;
using Telravo;
using UnityEngine;

namespace Defense.Core.Assets
{
	[Serializable]
	public class DamageAsset : ActionAsset
	{
		[Header("Damage")]
		[Tooltip("Physical Damage")]
		public float physic_dmg;
		
		[Tooltip("Crit Chance")]
		public float crit_chance;

		/// <summary>
		/// The class enforces no link between this flag and the splash fields that follow it.
		/// </summary>
		[Tooltip("Splash")]
		public bool splash_damage;
		[Tooltip("Splash Fading")]
		public SplashFading splash_fading;
		[Tooltip("Splash Radius")]
		public float splash_radius;
		[Tooltip("Splash Chance")]
		public float splash_chance;

		[TooltipAttribute2("MaskAssetChanceDrawer")]
		public List<MaskAssetChance> targetMasksChance;
		
	}
}
