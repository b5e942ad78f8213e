/*
 * Defines two serializable asset types. TalentAsset points to localized name and description
 * strings, a sprite icon, a list of TalentCategoryAsset entries and a list of TalentData stat
 * sets. TalentCategoryAsset holds only an icon.
 */
using System;
using UnityEngine;
using Telravo;
using System.Collections.Generic;
using Telravo.Serialized;

namespace Defense.Core.Assets {
	[Serializable]
	public class TalentAsset : Telravo.Serialized.Scriptable {
		#region Properties
		[Tooltip("Name")]
		public StringLocalizationAsset name_tag;
		[Tooltip("Short Description")]
		public StringLocalizationAsset mini_description_tag;
		[Tooltip("Full Description")]
		public StringLocalizationAsset description_tag; 
		[Tooltip("Sprite Icon")]
		public SpriteAsset icone360;

		[ComponentType(typeof(TalentCategoryAsset), 1, false)]
		[Tooltip("Category")]
		public List<TalentCategoryAsset> category;

		/// <summary>
		/// Each entry is a TalentData stat set, whose fields TalentData.Add and Combine sum field
		/// by field.
		/// </summary>
		public List<TalentData> data;	
		#endregion
	}

	[Serializable]
	public class TalentCategoryAsset :  Telravo.Serialized.Scriptable {
		[Tooltip("Icon")]
		public SpriteAsset icon;
	}
}
