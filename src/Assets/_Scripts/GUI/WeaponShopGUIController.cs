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
				if (SlotIndex >= Owner.MaskSlots.Count)
				{
					throw new Exception("Сумарное количество масок на оружие не должно быть более 4-х");
				}
				Owner.MaskSlots[SlotIndex].SetAsset(asset);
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
				Owner.MaskSlots[SlotIndex].SetAsset(chance.mask);
				SlotIndex = SlotIndex + 1;
			}
		}
	}
}
