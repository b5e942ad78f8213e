/*
 * Places mask assets into the owner's mask slots one after another. Each method writes into the
 * slot at SlotIndex and then advances SlotIndex, so successive calls fill slots 0, 1, 2 and so on,
 * with the counter shared across every method. The chance-taking variants place chance.mask, and
 * the one-line methods delegate, so every call fills one slot.
 */
using System;
using Defense.Core.Assets;

namespace Defense.GUI
{
	/// <summary>Контроллер окна магазина оружия</summary>
	public partial class WeaponShopGUIController : DefenseDialogWindowsController
	{
		private sealed partial class AssetSlotAssigner
		{
			internal void ForwardMaskToSlot03Advance(MaskAsset asset)
			{
				// The check comes before indexing so that overrunning the last slot throws this
				// message instead of an index error. With four slots, a fifth call sees SlotIndex
				// 4 and throws.
				if (SlotIndex >= Owner.MaskSlots.Count)
				{
					throw new Exception("Сумарное количество масок на оружие не должно быть более 4-х");
				}
				Owner.MaskSlots[SlotIndex].SetAsset(asset);
				// SlotIndex advances only after SetAsset returns, so if SetAsset throws, the index
				// stays unchanged.
				SlotIndex = SlotIndex + 1;
			}

			internal void ForwardMaskToSlot05Advance(MaskAsset asset)
			{
				if (SlotIndex >= Owner.MaskSlots.Count)
				{
					throw new Exception("Сумарное количество масок на оружие не должно быть более 4-х");
				}
				Owner.MaskSlots[SlotIndex].SetAsset(asset);
				SlotIndex = SlotIndex + 1;
			}

			internal void ForwardMaskToSlot38Advance(MaskAssetChance chance)
			{
				if (SlotIndex >= Owner.MaskSlots.Count)
				{
					throw new Exception("Сумарное количество масок на оружие не должно быть более 4-х");
				}
				// Only the chance's mask is placed; nothing else in the chance is read here.
				Owner.MaskSlots[SlotIndex].SetAsset(chance.mask);
				SlotIndex = SlotIndex + 1;
			}

			/// <summary>
			/// Each wrapper fills one slot and advances exactly as its target does.
			/// </summary>
			internal void ForwardMaskToSlot16Hold(MaskAsset asset) { ForwardMaskToSlot03Advance(asset); }
			internal void ForwardMaskToSlot32Advance(MaskAsset asset) { ForwardMaskToSlot03Advance(asset); }
			internal void ForwardMaskToSlot57Advance(MaskAsset asset) { ForwardMaskToSlot03Advance(asset); }
			internal void ForwardMaskToSlot25Advance(MaskAssetChance chance) { ForwardMaskToSlot38Advance(chance); }
			internal void ForwardMaskToSlot39Hold(MaskAssetChance chance) { ForwardMaskToSlot38Advance(chance); }
			internal void ForwardMaskToSlot54Hold(MaskAssetChance chance) { ForwardMaskToSlot38Advance(chance); }
		}
	}
}
