/*
 * Pairs a MaskAsset with an integer chance; Equals holds only when the mask compares equal with ==
 * and the chances match.
 */
using Telravo;
using Telravo.Serialized;
using System;
using UnityEngine;

namespace Defense.Core.Assets {
	[System.Serializable]
	public class MaskAssetChance {
		public MaskAsset mask;
		public int chance;

		public override bool Equals(object obj) {
			MaskAssetChance other = obj as MaskAssetChance;
			return other != null && other.mask == mask && other.chance == chance;
		}
		public MaskAssetChance() {}
	}
}
