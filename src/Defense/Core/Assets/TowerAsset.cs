/*
 * Extends UnitAsset with an audio asset named for a full-to-half change and four boolean flags
 * named for enabling full and half attacks and skills.
 */
using System;
using Telravo.Serialized;
using UnityEngine;
namespace Defense.Core.Assets {
	[Serializable]
	public class TowerAsset : UnitAsset {
		#region Properties
		[Tooltip("Full To Half  sound")]
		public AudioAsset full_to_half_audio;
		[Tooltip("Enable Full Attack")]
		public bool enableFullAttack;
		[Tooltip("Enable Half Attack")]
		public bool enableHalfAttack;
		[Tooltip("Enable Full Skill")]
		public bool enableFullSkill;
		[Tooltip("Enable Half Skill")]
		public bool enableHalfSkill;
		#endregion
	}
}
