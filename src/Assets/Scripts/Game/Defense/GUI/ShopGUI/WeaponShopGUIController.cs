/*
 * Turns weapon and mask assets into shop UI. Weapon cards are built from the
 * `Shop.WeaponContainer` prefab, parented under `Shop.ContentRoot`, then given one bind call and
 * one display-state call. `WeaponListContext` holds per-weapon callbacks of three kinds: the spawn
 * methods build cards; the `AddWeaponIfMatch` methods put a weapon into `AffordableWeapons` when
 * the level controller's `Health` covers the price and its `CurrentState` reaches the weapon's
 * level; the `RemovePendingWeapon` methods take a weapon out of `PendingWeapons`.
 * `AssetSlotAssigner` fills `Owner.MaskSlots` in order, using `SlotIndex` as a shared cursor that
 * each successful call moves forward by one.
 */
using System;
using System.Collections.Generic;
using Defense.Core.Assets;
using Defense.GUI;
using Telravo;
using UnityEngine;
using UnityEngine.UI;
using Defense.LevelGame;

namespace Defense.GUI
{
	public partial class WeaponShopGUIController : DefenseDialogWindowsController
	{
		private sealed partial class WeaponListContext
		{
			/// <summary>
			/// Builds a card that keeps the prefab's local position, rotation and scale under the
			/// content root. Passing false to SetParent means Unity does not recompute the local
			/// transform to keep the world pose. This is the usual choice for UI items placed by a
			/// layout. Each call makes a new card, so calling it twice for one weapon gives two
			/// cards.
			/// </summary>
			internal void SpawnLocalContainer1(WeaponAsset weapon)
			{
				// Instantiate returns a fresh clone of the prefab. Nothing in this class keeps a
				// reference to it, so it lives only as a child of the content root.
				WeaponContainerGUIController container = UnityEngine.Object.Instantiate(Shop.WeaponContainer);
				container.transform.SetParent(Shop.ContentRoot, false);
				container.BindWeaponCardUpgrade(weapon);
				container.RefreshCreatedState();
			}

			/// <summary>
			/// Same card as the local variant, except that SetParent is passed true. Unity then
			/// adjusts the local transform so the clone keeps its world position, rotation and
			/// scale. Under a scaled canvas, the card's localScale can therefore differ from the
			/// prefab's.
			/// </summary>
			internal void SpawnWorldContainer1(WeaponAsset weapon)
			{
				WeaponContainerGUIController container = UnityEngine.Object.Instantiate(Shop.WeaponContainer);
				container.transform.SetParent(Shop.ContentRoot, true);
				container.BindWeaponCardUpgrade(weapon);
				container.RefreshLevelStateVisible();
			}

			/// <summary>
			/// The result of Remove is discarded, so a weapon that was not pending is ignored
			/// silently rather than reported.
			/// </summary>
			internal void RemovePendingWeapon(WeaponAsset weapon)
			{
				PendingWeapons.Remove(weapon);
			}

			/// <summary>
			/// A weapon is added only when both tests pass. Because of &amp;&amp;, the level test
			/// runs only after the price test succeeds.
			/// </summary>
			internal void AddWeaponIfMatch1(WeaponAsset weapon)
			{
				// Health is the value compared against price here, and CurrentState against level.
				// Both are read afresh from the singleton instance on each access.
				if (ObfuscatedInt.op_GreaterThanOrEqual3(Singleton<LevelController>.Instance2.Health, weapon.price) && ObfuscatedInt.op_GreaterThanOrEqual3(Singleton<LevelController>.Instance2.CurrentState, weapon.level))
				{
					// No check for an existing entry is made here, so calling this twice for one
					// qualifying weapon tries to add it twice.
					AffordableWeapons.Add(weapon);
				}
			}

			internal void RemovePendingWeapon2(WeaponAsset weapon)
			{
				PendingWeapons.Remove(weapon);
			}

			/// <summary>
			/// Binds the card through its cost binding and then shows the object state. The bind
			/// call comes first in every spawn method in this class.
			/// </summary>
			internal void SpawnLocalContainer2(WeaponAsset weapon)
			{
				WeaponContainerGUIController container = UnityEngine.Object.Instantiate(Shop.WeaponContainer);
				container.transform.SetParent(Shop.ContentRoot, false);
				container.BindWeaponCardCost(weapon);
				container.ShowObjectState();
			}

			internal void AddWeaponIfMatch2(WeaponAsset weapon)
			{
				if (ObfuscatedInt.op_GreaterThanOrEqual2(Singleton<LevelController>.Instance2.Health, weapon.price) && ObfuscatedInt.op_GreaterThanOrEqual3(Singleton<LevelController>.Instance2.CurrentState, weapon.level))
				{
					AffordableWeapons.Add(weapon);
				}
			}

			internal void RemovePendingWeapon3(WeaponAsset weapon)
			{
				PendingWeapons.Remove(weapon);
			}

			/// <summary>
			/// World-space parenting again, with the upgrade binding and the empty-label state.
			/// </summary>
			internal void SpawnWorldContainer2(WeaponAsset weapon)
			{
				WeaponContainerGUIController container = UnityEngine.Object.Instantiate(Shop.WeaponContainer);
				container.transform.SetParent(Shop.ContentRoot, true);
				container.BindWeaponCardUpgrade(weapon);
				container.ShowEmptyLabelState();
			}

			internal void SpawnWorldContainer3(WeaponAsset weapon)
			{
				WeaponContainerGUIController container = UnityEngine.Object.Instantiate(Shop.WeaponContainer);
				container.transform.SetParent(Shop.ContentRoot, true);
				container.BindWeaponCardFrame(weapon);
				container.ShowRejectionState();
			}

			internal void SpawnLocalContainer3(WeaponAsset weapon)
			{
				WeaponContainerGUIController container = UnityEngine.Object.Instantiate(Shop.WeaponContainer);
				container.transform.SetParent(Shop.ContentRoot, false);
				container.BindWeaponCard(weapon);
				container.RefreshLevelStateVisible();
			}

			internal void RemovePendingWeapon4(WeaponAsset weapon)
			{
				PendingWeapons.Remove(weapon);
			}

			/// <summary>
			/// Slot binding combined with the system-setting refresh, parented in world space.
			/// </summary>
			internal void SpawnWorldContainer4(WeaponAsset weapon)
			{
				WeaponContainerGUIController container = UnityEngine.Object.Instantiate(Shop.WeaponContainer);
				container.transform.SetParent(Shop.ContentRoot, true);
				container.BindWeaponCardSlot(weapon);
				container.RefreshSystemSettingState();
			}

			/// <summary>
			/// The price test here uses the plain &gt;= operator on Health, while the level test
			/// goes through a numbered comparison helper. The two tests are joined with &amp;&amp;
			/// as in the other variants.
			/// </summary>
			internal void AddWeaponIfMatch3(WeaponAsset weapon)
			{
				if (Singleton<LevelController>.Instance2.Health >= weapon.price && ObfuscatedInt.op_GreaterThanOrEqual3(Singleton<LevelController>.Instance2.CurrentState, weapon.level))
				{
					AffordableWeapons.Add(weapon);
				}
			}

			internal void SpawnWorldContainer5(WeaponAsset weapon)
			{
				WeaponContainerGUIController container = UnityEngine.Object.Instantiate(Shop.WeaponContainer);
				container.transform.SetParent(Shop.ContentRoot, true);
				container.BindWeaponCardCost(weapon);
				container.ShowAutoAttackState();
			}

			internal void AddWeaponIfMatch4(WeaponAsset weapon)
			{
				if (ObfuscatedInt.op_GreaterThanOrEqual3(Singleton<LevelController>.Instance2.Health, weapon.price) && ObfuscatedInt.op_GreaterThanOrEqual3(Singleton<LevelController>.Instance2.CurrentState, weapon.level))
				{
					AffordableWeapons.Add(weapon);
				}
			}

			internal void SpawnLocalContainer4(WeaponAsset weapon)
			{
				WeaponContainerGUIController container = UnityEngine.Object.Instantiate(Shop.WeaponContainer);
				container.transform.SetParent(Shop.ContentRoot, false);
				container.BindWeaponCardCost(weapon);
				container.ShowEmptyLabelState();
			}

			internal void AddWeaponIfMatch5(WeaponAsset weapon)
			{
				// The reverse mix of the variant above: a helper handles the price test and plain
				// >= handles CurrentState against level.
				if (ObfuscatedInt.op_GreaterThanOrEqual4(Singleton<LevelController>.Instance2.Health, weapon.price) && Singleton<LevelController>.Instance2.CurrentState >= weapon.level)
				{
					AffordableWeapons.Add(weapon);
				}
			}

			internal void RemovePendingWeapon5(WeaponAsset weapon)
			{
				PendingWeapons.Remove(weapon);
			}

			internal void AddWeaponIfMatch6(WeaponAsset weapon)
			{
				if (ObfuscatedInt.op_GreaterThanOrEqual4(Singleton<LevelController>.Instance2.Health, weapon.price) && ObfuscatedInt.op_GreaterThanOrEqual4(Singleton<LevelController>.Instance2.CurrentState, weapon.level))
				{
					AffordableWeapons.Add(weapon);
				}
			}

			internal void AddWeaponIfMatch7(WeaponAsset weapon)
			{
				if (ObfuscatedInt.op_GreaterThanOrEqual3(Singleton<LevelController>.Instance2.Health, weapon.price) && ObfuscatedInt.op_GreaterThanOrEqual4(Singleton<LevelController>.Instance2.CurrentState, weapon.level))
				{
					AffordableWeapons.Add(weapon);
				}
			}

			internal void SpawnLocalContainer5(WeaponAsset weapon)
			{
				WeaponContainerGUIController container = UnityEngine.Object.Instantiate(Shop.WeaponContainer);
				container.transform.SetParent(Shop.ContentRoot, false);
				container.BindWeaponCardBonus(weapon);
				container.ShowObjectState();
			}

			internal void RemovePendingWeapon6(WeaponAsset weapon)
			{
				PendingWeapons.Remove(weapon);
			}

			internal void RemovePendingWeapon7(WeaponAsset weapon)
			{
				PendingWeapons.Remove(weapon);
			}

			/// <summary>
			/// Price goes through the "2" helper and level through plain &gt;=. Otherwise this is
			/// the same add rule.
			/// </summary>
			internal void AddWeaponIfMatch8(WeaponAsset weapon)
			{
				if (ObfuscatedInt.op_GreaterThanOrEqual2(Singleton<LevelController>.Instance2.Health, weapon.price) && Singleton<LevelController>.Instance2.CurrentState >= weapon.level)
				{
					AffordableWeapons.Add(weapon);
				}
			}

			internal void AddWeaponIfMatch9(WeaponAsset weapon)
			{
				if (ObfuscatedInt.op_GreaterThanOrEqual3(Singleton<LevelController>.Instance2.Health, weapon.price) && Singleton<LevelController>.Instance2.CurrentState >= weapon.level)
				{
					AffordableWeapons.Add(weapon);
				}
			}

			internal void SpawnWorldContainer6(WeaponAsset weapon)
			{
				WeaponContainerGUIController container = UnityEngine.Object.Instantiate(Shop.WeaponContainer);
				container.transform.SetParent(Shop.ContentRoot, true);
				container.BindWeaponCardBonus(weapon);
				container.ShowObjectState();
			}

			internal void SpawnWorldContainer7(WeaponAsset weapon)
			{
				WeaponContainerGUIController container = UnityEngine.Object.Instantiate(Shop.WeaponContainer);
				container.transform.SetParent(Shop.ContentRoot, true);
				container.BindWeaponCardSlot(weapon);
				container.RefreshEmptyLabel();
			}

			internal void SpawnWorldContainer8(WeaponAsset weapon)
			{
				WeaponContainerGUIController container = UnityEngine.Object.Instantiate(Shop.WeaponContainer);
				container.transform.SetParent(Shop.ContentRoot, true);
				container.BindWeaponCardUpgrade(weapon);
				container.ShowEmptyLabelState();
			}

			internal void RemovePendingWeapon8(WeaponAsset weapon)
			{
				PendingWeapons.Remove(weapon);
			}

			internal void AddWeaponIfMatch10(WeaponAsset weapon)
			{
				if (ObfuscatedInt.op_GreaterThanOrEqual3(Singleton<LevelController>.Instance2.Health, weapon.price) && ObfuscatedInt.op_GreaterThanOrEqual2(Singleton<LevelController>.Instance2.CurrentState, weapon.level))
				{
					AffordableWeapons.Add(weapon);
				}
			}

			internal void SpawnWorldContainer9(WeaponAsset weapon)
			{
				WeaponContainerGUIController container = UnityEngine.Object.Instantiate(Shop.WeaponContainer);
				container.transform.SetParent(Shop.ContentRoot, true);
				container.BindWeaponCardBonus(weapon);
				container.ShowRejectionState();
			}

			internal void AddWeaponIfMatch11(WeaponAsset weapon)
			{
				if (ObfuscatedInt.op_GreaterThanOrEqual2(Singleton<LevelController>.Instance2.Health, weapon.price) && Singleton<LevelController>.Instance2.CurrentState >= weapon.level)
				{
					AffordableWeapons.Add(weapon);
				}
			}

			internal void SpawnWorldContainer10(WeaponAsset weapon)
			{
				WeaponContainerGUIController container = UnityEngine.Object.Instantiate(Shop.WeaponContainer);
				container.transform.SetParent(Shop.ContentRoot, true);
				container.BindWeaponCardRank(weapon);
				container.RefreshSystemSettingState();
			}

			internal void SpawnLocalContainer6(WeaponAsset weapon)
			{
				WeaponContainerGUIController container = UnityEngine.Object.Instantiate(Shop.WeaponContainer);
				container.transform.SetParent(Shop.ContentRoot, false);
				container.BindWeaponCardCost(weapon);
				container.RefreshCreatedState();
			}

			/// <summary>
			/// Both tests use plain &gt;=. With Health 120, price 100, CurrentState 3 and level 4,
			/// the first test passes, the second fails, and nothing is added. With level 3 the
			/// weapon is added, since equality satisfies &gt;=.
			/// </summary>
			internal void AddWeaponIfMatch12(WeaponAsset weapon)
			{
				if (Singleton<LevelController>.Instance2.Health >= weapon.price && Singleton<LevelController>.Instance2.CurrentState >= weapon.level)
				{
					AffordableWeapons.Add(weapon);
				}
			}

			internal void SpawnLocalContainer7(WeaponAsset weapon)
			{
				WeaponContainerGUIController container = UnityEngine.Object.Instantiate(Shop.WeaponContainer);
				container.transform.SetParent(Shop.ContentRoot, false);
				container.BindWeaponCard(weapon);
				container.RefreshRequestState();
			}

			internal void AddWeaponIfMatch13(WeaponAsset weapon)
			{
				if (ObfuscatedInt.op_GreaterThanOrEqual2(Singleton<LevelController>.Instance2.Health, weapon.price) && Singleton<LevelController>.Instance2.CurrentState >= weapon.level)
				{
					AffordableWeapons.Add(weapon);
				}
			}

			internal void RemovePendingWeapon9(WeaponAsset weapon)
			{
				PendingWeapons.Remove(weapon);
			}

			/// <summary>
			/// Uses the direct binding with the object state, keeping the local transform.
			/// </summary>
			internal void SpawnLocalContainer8(WeaponAsset weapon)
			{
				WeaponContainerGUIController container = UnityEngine.Object.Instantiate(Shop.WeaponContainer);
				container.transform.SetParent(Shop.ContentRoot, false);
				container.BindWeaponCardDirect(weapon);
				container.ShowObjectState();
			}

			internal void AddWeaponIfMatch14(WeaponAsset weapon)
			{
				if (ObfuscatedInt.op_GreaterThanOrEqual4(Singleton<LevelController>.Instance2.Health, weapon.price) && ObfuscatedInt.op_GreaterThanOrEqual3(Singleton<LevelController>.Instance2.CurrentState, weapon.level))
				{
					AffordableWeapons.Add(weapon);
				}
			}

			internal void AddWeaponIfMatch15(WeaponAsset weapon)
			{
				if (ObfuscatedInt.op_GreaterThanOrEqual3(Singleton<LevelController>.Instance2.Health, weapon.price) && ObfuscatedInt.op_GreaterThanOrEqual3(Singleton<LevelController>.Instance2.CurrentState, weapon.level))
				{
					AffordableWeapons.Add(weapon);
				}
			}

			/// <summary>
			/// Tier binding followed by the level-state refresh, keeping the local transform.
			/// </summary>
			internal void SpawnLocalContainer9(WeaponAsset weapon)
			{
				WeaponContainerGUIController container = UnityEngine.Object.Instantiate(Shop.WeaponContainer);
				container.transform.SetParent(Shop.ContentRoot, false);
				container.BindWeaponCardTier(weapon);
				container.RefreshLevelStateVisible();
			}

			internal void AddWeaponIfMatch16(WeaponAsset weapon)
			{
				if (Singleton<LevelController>.Instance2.Health >= weapon.price && ObfuscatedInt.op_GreaterThanOrEqual4(Singleton<LevelController>.Instance2.CurrentState, weapon.level))
				{
					AffordableWeapons.Add(weapon);
				}
			}

			internal void SpawnWorldContainer11(WeaponAsset weapon)
			{
				WeaponContainerGUIController container = UnityEngine.Object.Instantiate(Shop.WeaponContainer);
				container.transform.SetParent(Shop.ContentRoot, true);
				container.BindWeaponCardUpgrade(weapon);
				container.RefreshRequestState();
			}

			internal void SpawnWorldContainer12(WeaponAsset weapon)
			{
				WeaponContainerGUIController container = UnityEngine.Object.Instantiate(Shop.WeaponContainer);
				container.transform.SetParent(Shop.ContentRoot, true);
				container.BindWeaponCardBonus(weapon);
				container.RefreshUnlockState();
			}

			internal void RemovePendingWeapon10(WeaponAsset weapon)
			{
				PendingWeapons.Remove(weapon);
			}

			internal void RemovePendingWeapon11(WeaponAsset weapon)
			{
				PendingWeapons.Remove(weapon);
			}

			internal void RemovePendingWeapon12(WeaponAsset weapon)
			{
				PendingWeapons.Remove(weapon);
			}

			internal void AddWeaponIfMatch17(WeaponAsset weapon)
			{
				if (ObfuscatedInt.op_GreaterThanOrEqual4(Singleton<LevelController>.Instance2.Health, weapon.price) && ObfuscatedInt.op_GreaterThanOrEqual3(Singleton<LevelController>.Instance2.CurrentState, weapon.level))
				{
					AffordableWeapons.Add(weapon);
				}
			}

			internal void SpawnWorldContainer13(WeaponAsset weapon)
			{
				WeaponContainerGUIController container = UnityEngine.Object.Instantiate(Shop.WeaponContainer);
				container.transform.SetParent(Shop.ContentRoot, true);
				container.BindWeaponCardCost(weapon);
				container.ShowEmptyLabelState();
			}

			internal void RemovePendingWeapon13(WeaponAsset weapon)
			{
				PendingWeapons.Remove(weapon);
			}

			/// <summary>
			/// Badge binding followed by the purchase-state refresh, keeping the local transform.
			/// </summary>
			internal void SpawnLocalContainer10(WeaponAsset weapon)
			{
				WeaponContainerGUIController container = UnityEngine.Object.Instantiate(Shop.WeaponContainer);
				container.transform.SetParent(Shop.ContentRoot, false);
				container.BindWeaponCardBadge(weapon);
				container.RefreshPurchaseState();
			}

			internal void RemovePendingWeapon14(WeaponAsset weapon)
			{
				PendingWeapons.Remove(weapon);
			}

			internal void RemovePendingWeapon15(WeaponAsset weapon)
			{
				PendingWeapons.Remove(weapon);
			}

			internal void AddWeaponIfMatch18(WeaponAsset weapon)
			{
				if (Singleton<LevelController>.Instance2.Health >= weapon.price && ObfuscatedInt.op_GreaterThanOrEqual3(Singleton<LevelController>.Instance2.CurrentState, weapon.level))
				{
					AffordableWeapons.Add(weapon);
				}
			}

			/// <summary>
			/// Frame binding followed by the request-state refresh, keeping the local transform.
			/// </summary>
			internal void SpawnLocalContainer11(WeaponAsset weapon)
			{
				WeaponContainerGUIController container = UnityEngine.Object.Instantiate(Shop.WeaponContainer);
				container.transform.SetParent(Shop.ContentRoot, false);
				container.BindWeaponCardFrame(weapon);
				container.RefreshRequestState();
			}

			/// <summary>
			/// Plain &gt;= for price and the "2" helper for level. A weapon passing both is
			/// appended to AffordableWeapons.
			/// </summary>
			internal void AddWeaponIfMatch19(WeaponAsset weapon)
			{
				if (Singleton<LevelController>.Instance2.Health >= weapon.price && ObfuscatedInt.op_GreaterThanOrEqual2(Singleton<LevelController>.Instance2.CurrentState, weapon.level))
				{
					AffordableWeapons.Add(weapon);
				}
			}
		}

		private sealed partial class AssetSlotAssigner
		{
			/// <summary>
			/// Cursor into Owner.MaskSlots. It starts at the int default of 0 unless set first, and
			/// only goes up by one after a slot has been filled.
			/// </summary>
			internal int SlotIndex;

			/// <summary>
			/// Must be set before any assign call. Every method dereferences it to reach MaskSlots,
			/// so a null Owner throws before any slot changes.
			/// </summary>
			internal WeaponShopGUIController Owner;

			/// <summary>
			/// Fills the current slot with a preview of the mask, then moves the cursor. With three
			/// slots, calls one to three fill indices 0, 1 and 2. The fourth call throws, and
			/// SlotIndex stays at 3.
			/// </summary>
			internal void ApplyMaskAsset(MaskAsset mask)
			{
				if (SlotIndex >= Owner.MaskSlots.Count)
				{
					// The bounds check runs before indexing. Supplying more masks than slots
					// therefore fails with this exception instead of an index error, and leaves
					// the cursor unchanged.
					throw new Exception("asset_id");
				}
				Owner.MaskSlots[SlotIndex].SetAssetPreview(mask);
				SlotIndex = SlotIndex + 1;
			}

			/// <summary>
			/// Same cursor rule as the other methods, but the slot gets the animated setter. Mixing
			/// methods on one assigner is possible because they all share SlotIndex.
			/// </summary>
			internal void ApplyMaskAssetAndAdvance(MaskAsset mask)
			{
				if (SlotIndex >= Owner.MaskSlots.Count)
				{
					throw new Exception("Not Synchronized");
				}
				Owner.MaskSlots[SlotIndex].SetAssetWithAnimation(mask);
				SlotIndex = SlotIndex + 1;
			}

			/// <summary>
			/// Plain SetAsset on the current slot, then advance. Repeated calls never revisit a
			/// slot unless SlotIndex is reset from outside.
			/// </summary>
			internal void AssignMaskAsset(MaskAsset mask)
			{
				if (SlotIndex >= Owner.MaskSlots.Count)
				{
					throw new Exception("dictionary");
				}
				Owner.MaskSlots[SlotIndex].SetAsset(mask);
				SlotIndex = SlotIndex + 1;
			}

			/// <summary>
			/// Sets only the slot's icon from the mask, then advances the cursor.
			/// </summary>
			internal void ApplyMaskIcon(MaskAsset mask)
			{
				if (SlotIndex >= Owner.MaskSlots.Count)
				{
					// The message is built from a byte array by a helper call. That work happens
					// only on the throwing path.
					throw new Exception(LiteralDecryptor.Decrypt.DecryptLiteral(new byte[] { 29, 206, 50, 90, 177, 63, 142, 77, 251, 47, 112, 108, 233, 20, 7, 22, 171, 117, 189, 32, 155, 63, 18, 148, 215, 167, 91, 123, 135, 56, 63, 183, 81, 21, 29, 210, 6, 111, 140, 66, 121, 72, 37, 136, 219, 132, 18, 51, 40, 131, 137, 161, 70, 185, 132, 238, 46, 15, 96, 28, 2, 194, 90, 111, 240, 239, 63, 202, 105, 226, 73, 34, 126, 196, 156, 151, 32, 143, 233, 39, 19, 27, 187, 208, 153, 159, 197, 38, 4, 98, 112, 143, 11, 246, 20, 219, 129, 152, 217, 200, 92, 148, 154, 148, 67, 238, 244, 8, 164, 116, 41, 23, 28, 152, 87, 214, 96, 23, 223, 48, 112, 144, 30, 117, 212, 76, 159, 12 }, true));
				}
				Owner.MaskSlots[SlotIndex].SetAssetIcon(mask);
				SlotIndex = SlotIndex + 1;
			}

			/// <summary>
			/// Takes a chance entry rather than a mask and places its mask as the slot's dropped
			/// asset. A null entry throws when `chance.mask` is read, which happens after the
			/// bounds check but before the cursor moves.
			/// </summary>
			internal void ApplyMaskChance(MaskAssetChance chance)
			{
				if (SlotIndex >= Owner.MaskSlots.Count)
				{
					throw new Exception("Use");
				}
				Owner.MaskSlots[SlotIndex].SetDroppedAsset(chance.mask);
				SlotIndex = SlotIndex + 1;
			}

			/// <summary>
			/// Has the same slot effect as ApplyMaskIcon, since both call SetAssetIcon. Only the
			/// exception message differs.
			/// </summary>
			internal void ApplyDebugDropMask(MaskAsset mask)
			{
				if (SlotIndex >= Owner.MaskSlots.Count)
				{
					throw new Exception("debugDropChance");
				}
				Owner.MaskSlots[SlotIndex].SetAssetIcon(mask);
				SlotIndex = SlotIndex + 1;
			}

			/// <summary>
			/// Assigns the mask with SetAsset, as AssignMaskAsset does. Overflow throws with its
			/// own message, which says the chest reward generator must be assigned.
			/// </summary>
			internal void AssignChestRewardMask(MaskAsset mask)
			{
				if (SlotIndex >= Owner.MaskSlots.Count)
				{
					throw new Exception("Генератор наград сундука должен быть назначен");
				}
				Owner.MaskSlots[SlotIndex].SetAsset(mask);
				SlotIndex = SlotIndex + 1;
			}
		}
	}
	
}
