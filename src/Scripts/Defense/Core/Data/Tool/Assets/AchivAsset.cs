/*
 * Holds an achievement's localized name and description, its missions and its category, and
 * validates the last two.
 */
using System;
using System.Collections.Generic;
using Telravo;
using Telravo.Serialized;

namespace Defense.Core.Assets
{
	[Serializable]
	public class AchivAsset : global::Telravo.Serialized.Scriptable
	{
		[UnityEngine.Tooltip("Name")]
		public StringLocalizationAsset name_tag;

		[ComponentTypeAttribute(typeof(MissionAsset), 3, false)]
		[UnityEngine.Tooltip("Missions")]
		public List<MissionAsset> missions;

		[ComponentTypeAttribute(typeof(AchiveCategoryAsset), int.MaxValue, false)]
		[UnityEngine.Tooltip("Achive Category")]
		public AchiveCategoryAsset category;

		[UnityEngine.Tooltip("Description")]
		public StringLocalizationAsset description_tag;

		public virtual string CheckMissionCountAndCategory30()
		{
			// Missions are checked first, so a null list or a count other than three returns the
			// mission message even when the category is also unset. Three missions with a null
			// category return the category message, and otherwise the result is null.
			return ((missions == null || missions.Count != 3) ? "Миссии достижения должны быть назначенны в колличестве 3-х" : ((!(category == null)) ? null : "Категория достижения должна быть назначена"));
		}
	}
}
