/*
 * Starts a tutorial step on an event: while playing, preloads the effect prefabs of the primary
 * and secondary runes' equipment items, then applies the primary flag, the secondary flag 0.2
 * seconds later, and content panel 0 at 1.6 seconds.
 */
using System;
using Defense.Core.Assets;
using Telravo;
using UnityEngine;

namespace Defense.Actions
{
	public class Tutor_runeword_drop : Defense.LevelGame.Action, IActionScript
	{
		public void Begine(string eventName)
		{
			AssetColor firstRuneColor = AssetColor.Primary;
			AssetColor secondRuneColor = AssetColor.Secondary;
			if (Application.isPlaying)
			{
				RunaAsset runaAsset = Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().runas.Find((RunaAsset runa) => runa.color == firstRuneColor);
				runaAsset.equipmentItems.ForEach(new Action<ItemAsset>(Tutor_runeword_drop.PreloadEffects));
				runaAsset = Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().runas.Find((RunaAsset runa) => runa.color == secondRuneColor);
				runaAsset.equipmentItems.ForEach(new Action<ItemAsset>(Tutor_runeword_drop.PreloadEffects));
			}
			this.ApplyFlag(firstRuneColor);
			// Both delays count from this call, so the panel opens 1.4 seconds after the second
			// flag.
			base.DelayedCallback(0.2f, delegate()
			{
				this.ApplyFlag(secondRuneColor);
			});
			base.DelayedCallback(1.6f, delegate()
			{
				this.ShowContentPanelAlt(0, null);
			});
		}

		private static void PreloadEffects(ItemAsset item)
		{
			item.effects.ForEach(delegate(FXAsset effect)
			{
				BehaviourManager.Instance.LoadPrecashAsset(effect.prefab);
			});
		}
	}
}
