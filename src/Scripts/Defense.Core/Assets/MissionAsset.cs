/*
 * Defines one mission: its localized name and description, its icon and avatar, a Condition to be
 * met, the rewards it grants, and two flags that mark social and achievement missions.
 */
using System;
using System.Collections.Generic;
using Telravo;
using Telravo.Serialized;
using UnityEngine;

namespace Defense.Core.Assets
{
	[Serializable]
	public class MissionAsset : Scriptable
	{
		#region Info
		[Tooltip("Name")]
		public StringLocalizationAsset name_tag;
		[Tooltip("Description")]
		public StringLocalizationAsset description_tag;
		[Tooltip("Icon 205")]
		public SpriteAsset icon205;
		[Tooltip("Avatar")]
		public AvatarType avatar;
		#endregion

		#region Mission
		/// <summary>
		/// A single Condition per mission, so a mission tracks one event, one token filter and one
		/// target value.
		/// </summary>
		[Tooltip("Condition")]
		public Condition condition;
		[Tooltip("Rewards")]
		[ComponentType(typeof(RewardAsset), int.MaxValue, false)]
		public List<RewardAsset> rewards;
		[Tooltip("Social Mission")]
		public bool socialMission;
		[Tooltip("Achive Mission")]
		public bool achiveMssion;
		#endregion
	}
}
