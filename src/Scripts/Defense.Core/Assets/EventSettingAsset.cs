/*
 * Holds six TimerAsset references on one scriptable asset for the code that needs them. Each field
 * is a separate reference, and its name and tooltip tell which timer it is.
 */
using System;
using UnityEngine;
using Telravo.Serialized;

namespace Defense.Core.Assets
{
	[Serializable]
	public class EventSettingAsset : Scriptable
	{
		[Tooltip("Avalible Timer")]
		public TimerAsset avalibleTimer;
		[Tooltip("Amulet Timer")]
		public TimerAsset amuletTimer;
		[Tooltip("First Offer Wait Timer")]
		public TimerAsset firstOfferWaitTimer;
		[Tooltip("Time To Spawn Key")]
		public TimerAsset timeToSpawnKey;
		[Tooltip("Card Shop Update Timer")]
		public TimerAsset cardShopUpdateTimer;
		[Tooltip("Item Ads Timer")]
		public TimerAsset itemAdsTimer;
	}
}
