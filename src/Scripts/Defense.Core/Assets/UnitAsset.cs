/*
 * Editor-serialized data for one unit, added on top of the inherited character data: three class
 * values, a horizontal spawn offset, weighted target-mask chances, a currency amount, the settings
 * of the unit's own skill, two flags and four sounds. Everything here is a public field that is
 * set on the asset and read elsewhere. The only code is a group of getters that all return the
 * inherited id.
 */
using System;
using System.Collections.Generic;
using Telravo;
using Telravo.Serialized;
using UnityEngine;

namespace Defense.Core.Assets
{
	[Serializable]
	public class UnitAsset : CharacterAssets
	{
		#region Properties
		[Tooltip("Unit Class 1")]
		public UnitClass unit_class1;
		[Tooltip("Unit Class 2")]
		public UnitClass unit_class2;
		[Tooltip("Unit Class 3")]
		public UnitClass unit_class3;
		[Tooltip("Spawn Offset X")]
		public float spawnOffsetX;
		[TooltipAttribute2("MaskAssetChanceDrawer")]
		public List<MaskAssetChance> targetMasksChance;
		[Tooltip("Currency")]
		public int currency;
		[Tooltip("Use Skill")]
		public bool use_skill;
		[Tooltip("Skill Chance")]
		public float skill_chance;
		[Tooltip("Skill Range")]
		public float skill_range;
		[Tooltip("Skill Time Repeat")]
		public float skill_time_repeat;
		[Tooltip("Skill Animation Name")]
		public string skill_animation_name;
		[Tooltip("Disable Delete")]
		public bool disableDelete;
		[Tooltip("Disable Map Position Check")]
		public bool disableMapPositionCheck;
		/// <summary>
		/// If one of these four sounds is passed to AudioUtils.PlayOneShotAudio2D, nothing plays
		/// when the asset is null, when it has no clip, or when the game is muted.
		/// </summary>
		[Tooltip("Attack sound")]
		public AudioAsset attack_audio;
		[Tooltip("Hit sound")]
		public AudioAsset hit_audio;
		[Tooltip("Death sound")]
		public AudioAsset death_audio;
		[Tooltip("Appear sound")]
		public AudioAsset appear_audio;
		#endregion

		#region Id aliases (UnitLevelUp)
		/// <summary>
		/// Every member in this region returns the same inherited id field. Callers may use any of
		/// them, and all of them change together when id changes.
		/// </summary>
		public string GetUnitId() { return id; }
		public string GetIdKey() { return id; }
		public string GetUnitKey() { return id; }
		public string BAIMFDEPMFF() { return id; }
		public string GetUnitIdText() { return id; }
		public string GetUnitIdValue() { return id; }
		public string HHKFMMFKOCJ() { return id; }
		public string IHJKCLJPEJF() { return id; }
		public string JFFDDAFCBJL() { return id; }
		public string JKPLNDJDLEF() { return id; }
		public string KAMCCKDCOAP() { return id; }
		public string KDJGOALCBJF() { return id; }
		public string GetUnitIdCode() { return id; }
		public string LIPFCOHOGJA() { return id; }
		public string GetIdEntry() { return id; }
		public string MJBOKKKHCBB() { return id; }
		public string OCIEFHLDCIM() { return id; }
		public string GetUnitIdLabel() { return id; }
		public string OMADNNFBBOG() { return id; }
		public string PBGOLBOAEBP() { return id; }
		public string GetUnitIdString() { return id; }
		public string GetUnitIdAlias() { return id; }
		#endregion
	}
}
