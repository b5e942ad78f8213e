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
		#endregion

		#region Id aliases (UnitLevelUp)
		public string ADNCFDPOPLE() { return id; }
		public string AMOMMEOHFKF() { return id; }
		public string ANDLJDOILKP() { return id; }
		public string BAIMFDEPMFF() { return id; }
		public string DHEDNGKHNFP() { return id; }
		public string ELPMHLFEDCF() { return id; }
		public string HHKFMMFKOCJ() { return id; }
		public string IHJKCLJPEJF() { return id; }
		public string JFFDDAFCBJL() { return id; }
		public string JKPLNDJDLEF() { return id; }
		public string KAMCCKDCOAP() { return id; }
		public string KDJGOALCBJF() { return id; }
		public string KDMBNGMDNAN() { return id; }
		public string LIPFCOHOGJA() { return id; }
		public string LKLIHOGNNAJ() { return id; }
		public string MJBOKKKHCBB() { return id; }
		public string OCIEFHLDCIM() { return id; }
		public string OGKFOKBLCMD() { return id; }
		public string OMADNNFBBOG() { return id; }
		public string PBGOLBOAEBP() { return id; }
		public string PNGGJKKIFFD() { return id; }
		public string PNNFCMBDBAO() { return id; }
		#endregion
	}
}
