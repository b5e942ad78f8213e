/*
 * Supports the weapon shop dialog with two nested helpers. The first is a two-step enumerator that
 * yields once and then raises WeaponContainerGUIController.WeaponSelected with the shop's
 * SelectedWeapon. The second is a context object whose per-weapon methods filter, prune and build
 * shop cards. Its Queue methods append a weapon to AffordableWeapons when the LevelController
 * singleton's Health is at least the weapon's price and its CurrentState is at least the weapon's
 * level. Its Drop methods remove the weapon from PendingWeapons, and its SpawnCard methods clone
 * Shop.WeaponContainer under Shop.ContentRoot, bind it to the weapon and set one display state.
 * Nothing here creates the lists or sets Shop, so they must be assigned before any method runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Defense.Core.Assets;
using Defense.LevelGame;
using Telravo;
using UnityEngine;

namespace Defense.GUI
{
    public partial class WeaponShopGUIController : DefenseDialogWindowsController
    {
        private sealed partial class ShopRoutineState : IDisposable, IEnumerator, IEnumerator<object>
        {
            /// <summary>
            /// Holds the value last yielded; the only yield stores null, so callers reading Current
            /// always get null.
            /// </summary>
            private object current;
            /// <summary>
            /// Starts at 0 by default. It becomes 1 after the first yield and -1 once the routine
            /// has finished, thrown or been disposed.
            /// </summary>
            private int state;
            /// <summary>
            /// Must be assigned before the second MoveNext, because that step reads
            /// shop.SelectedWeapon and would throw NullReferenceException on a null shop.
            /// </summary>
            public WeaponShopGUIController shop;

            /// <summary>
            /// Both Current implementations return the same field and do not check whether
            /// enumeration has started or ended.
            /// </summary>
            object IEnumerator.Current
            {
                get { return current; }
            }

            object IEnumerator<object>.Current
            {
                get { return current; }
            }

            public bool MoveNext()
            {
                // The old state is copied before being set to -1, so an exception thrown by the
                // selection event leaves the routine finished rather than repeating the event on a
                // later MoveNext.
                int previous = state;
                state = -1;
                switch (previous)
                {
                    // First step: yields null and reports more work. When this runs as a Unity
                    // coroutine, a null yield resumes on the next frame, so the selection event
                    // fires one frame after the routine starts.
                    case 0:
                        current = null;
                        state = 1;
                        return true;
                    case 1:
                        // Second step: raises the selection event with whatever weapon the shop
                        // holds at this moment, not at the time the routine was created; then it
                        // falls through to return false.
                        WeaponContainerGUIController.WeaponSelected.Invoke(shop.SelectedWeapon);
                        break;
                }
                // Every state other than 0 ends up here, including -1 after Dispose or after the
                // second step, so the event is raised at most once per instance.
                return false;
            }

            public void Reset()
            {
                // Rewinding is not supported; running the selection again needs a new instance.
                throw new NotSupportedException();
            }

            public void Dispose()
            {
                // Marks the routine finished, so a later MoveNext returns false without raising
                // the event.
                state = -1;
            }
        }

        private sealed partial class WeaponListContext
        {
            /// <summary>
            /// Filled by the Queue methods, which do not check for duplicates: queuing the same
            /// weapon twice adds it twice.
            /// </summary>
            internal List<WeaponAsset> AffordableWeapons;
            /// <summary>
            /// Shrunk by the Drop methods. List.Remove removes only the first matching entry and
            /// returns false without throwing when the weapon is absent.
            /// </summary>
            internal List<WeaponAsset> PendingWeapons;
            /// <summary>
            /// Supplies the card prefab (WeaponContainer) and the parent transform (ContentRoot)
            /// used by every SpawnCard method.
            /// </summary>
            internal WeaponShopGUIController Shop;

            internal void DropOutdatedWeapon(WeaponAsset weapon)
            {
                // Like every Drop method here, this removes one occurrence only; a weapon listed
                // twice stays once.
                PendingWeapons.Remove(weapon);
            }

            internal void SpawnCardKeepWorld(WeaponAsset weapon)
            {
                // Each call creates a new card object; no method here destroys earlier cards, so
                // repeated calls for one weapon stack duplicate cards.
                WeaponContainerGUIController card = UnityEngine.Object.Instantiate<WeaponContainerGUIController>(Shop.WeaponContainer);
                // Passing true keeps the clone's world position, rotation and scale, so its local
                // values are recomputed against ContentRoot's transform.
                card.transform.SetParent(Shop.ContentRoot, true);
                card.BindWeaponCardFrame(weapon);
                card.ShowAutoAttackState();
            }

            internal void QueueWeaponIfAffordableAndLeveled(WeaponAsset weapon)
            {
                // Both checks must pass, and && skips the level check when the price check fails.
                // Example: Health 120, price 100, CurrentState 3, level 4 gives true then false,
                // so the weapon is not added.
                if (ObfuscatedInt.op_GreaterThanOrEqual3(Singleton<LevelController>.Instance2.Health, weapon.price) && ObfuscatedInt.op_GreaterThanOrEqual3(Singleton<LevelController>.Instance2.CurrentState, weapon.level))
                {
                    AffordableWeapons.Add(weapon);
                }
            }

            internal void SpawnCardResetLocal(WeaponAsset weapon)
            {
                WeaponContainerGUIController card = UnityEngine.Object.Instantiate<WeaponContainerGUIController>(Shop.WeaponContainer);
                // Passing false keeps the prefab's local position, rotation and scale, so the card
                // is laid out relative to ContentRoot rather than where the prefab sat in the
                // world.
                card.transform.SetParent(Shop.ContentRoot, false);
                card.BindWeaponCardSlot(weapon);
                card.ShowAvatarState();
            }

            internal void SpawnCardKeepWorldIcon(WeaponAsset weapon)
            {
                WeaponContainerGUIController card = UnityEngine.Object.Instantiate<WeaponContainerGUIController>(Shop.WeaponContainer);
                card.transform.SetParent(Shop.ContentRoot, true);
                card.BindWeaponCardGrade(weapon);
                card.RefreshPurchaseState();
            }

            internal void QueueWeaponIfCostAndRankFit(WeaponAsset weapon)
            {
                // The price comparison matches the method above, but the level comparison goes
                // through op_GreaterThanOrEqual4. The weapon is added only when both calls return
                // true.
                if (ObfuscatedInt.op_GreaterThanOrEqual3(Singleton<LevelController>.Instance2.Health, weapon.price) && ObfuscatedInt.op_GreaterThanOrEqual4(Singleton<LevelController>.Instance2.CurrentState, weapon.level))
                {
                    AffordableWeapons.Add(weapon);
                }
            }

            internal void SpawnCardKeepWorldLabel(WeaponAsset weapon)
            {
                WeaponContainerGUIController card = UnityEngine.Object.Instantiate<WeaponContainerGUIController>(Shop.WeaponContainer);
                card.transform.SetParent(Shop.ContentRoot, true);
                card.BindWeaponCard(weapon);
                card.RefreshCreatedState();
            }

            internal void DropExpiredWeapon(WeaponAsset weapon)
            {
                PendingWeapons.Remove(weapon);
            }

            internal void DropSoldWeapon(WeaponAsset weapon)
            {
                PendingWeapons.Remove(weapon);
            }

            internal void DropLockedWeapon(WeaponAsset weapon)
            {
                PendingWeapons.Remove(weapon);
            }

            internal void SpawnCardResetLocalLabel(WeaponAsset weapon)
            {
                WeaponContainerGUIController card = UnityEngine.Object.Instantiate<WeaponContainerGUIController>(Shop.WeaponContainer);
                card.transform.SetParent(Shop.ContentRoot, false);
                card.BindWeaponCardSlot(weapon);
                // Same parenting and binding as SpawnCardResetLocal; only the final state call
                // differs.
                card.RefreshRequiredLevelState();
            }

            internal void DropRetiredWeapon(WeaponAsset weapon)
            {
                PendingWeapons.Remove(weapon);
            }

            internal void SpawnCardKeepWorldStats(WeaponAsset weapon)
            {
                WeaponContainerGUIController card = UnityEngine.Object.Instantiate<WeaponContainerGUIController>(Shop.WeaponContainer);
                card.transform.SetParent(Shop.ContentRoot, true);
                card.BindWeaponCardRank(weapon);
                // Keeps world placement, binds through BindWeaponCardRank and finishes with
                // ShowEmptyLabelState.
                card.ShowEmptyLabelState();
            }

            internal void QueueWeaponIfCostAndLevelOk(WeaponAsset weapon)
            {
                if (ObfuscatedInt.op_GreaterThanOrEqual3(Singleton<LevelController>.Instance2.Health, weapon.price) && ObfuscatedInt.op_GreaterThanOrEqual3(Singleton<LevelController>.Instance2.CurrentState, weapon.level))
                {
                    AffordableWeapons.Add(weapon);
                }
            }

            internal void SpawnCardResetLocalIcon(WeaponAsset weapon)
            {
                WeaponContainerGUIController card = UnityEngine.Object.Instantiate<WeaponContainerGUIController>(Shop.WeaponContainer);
                card.transform.SetParent(Shop.ContentRoot, false);
                card.BindWeaponCardFrame(weapon);
                card.RefreshPurchaseState();
            }

            internal void QueueWeaponIfFundsAndTierFit(WeaponAsset weapon)
            {
                // The price check uses the op_GreaterThanOrEqual2 helper, while the level check
                // uses the >= operator directly on the two values.
                if (ObfuscatedInt.op_GreaterThanOrEqual2(Singleton<LevelController>.Instance2.Health, weapon.price) && Singleton<LevelController>.Instance2.CurrentState >= weapon.level)
                {
                    AffordableWeapons.Add(weapon);
                }
            }

            internal void DropBrokenWeapon(WeaponAsset weapon)
            {
                PendingWeapons.Remove(weapon);
            }

            internal void SpawnCardResetLocalCost(WeaponAsset weapon)
            {
                WeaponContainerGUIController card = UnityEngine.Object.Instantiate<WeaponContainerGUIController>(Shop.WeaponContainer);
                card.transform.SetParent(Shop.ContentRoot, false);
                card.BindWeaponCardGrade(weapon);
                // The card is bound through BindWeaponCardGrade and then set to its rejection
                // state, with local placement kept.
                card.ShowRejectionState();
            }

            internal void DropStaleWeapon(WeaponAsset weapon)
            {
                PendingWeapons.Remove(weapon);
            }

            internal void SpawnCardResetLocalRange(WeaponAsset weapon)
            {
                WeaponContainerGUIController card = UnityEngine.Object.Instantiate<WeaponContainerGUIController>(Shop.WeaponContainer);
                card.transform.SetParent(Shop.ContentRoot, false);
                card.BindWeaponCardCost(weapon);
                // Same sequence as SpawnCardResetLocalPart: local placement, cost binding, then
                // RefreshUnlockState.
                card.RefreshUnlockState();
            }

            internal void QueueWeaponIfBudgetAndTierOk(WeaponAsset weapon)
            {
                if (ObfuscatedInt.op_GreaterThanOrEqual3(Singleton<LevelController>.Instance2.Health, weapon.price) && ObfuscatedInt.op_GreaterThanOrEqual4(Singleton<LevelController>.Instance2.CurrentState, weapon.level))
                {
                    AffordableWeapons.Add(weapon);
                }
            }

            internal void DropHiddenWeapon(WeaponAsset weapon)
            {
                PendingWeapons.Remove(weapon);
            }

            internal void QueueWeaponIfFundsAndLevelReached(WeaponAsset weapon)
            {
                // Health goes through op_GreaterThanOrEqual2 and CurrentState through
                // op_GreaterThanOrEqual3.
                if (ObfuscatedInt.op_GreaterThanOrEqual2(Singleton<LevelController>.Instance2.Health, weapon.price) && ObfuscatedInt.op_GreaterThanOrEqual3(Singleton<LevelController>.Instance2.CurrentState, weapon.level))
                {
                    AffordableWeapons.Add(weapon);
                }
            }

            internal void DropMissingWeapon(WeaponAsset weapon)
            {
                PendingWeapons.Remove(weapon);
            }

            internal void DropUnusedWeapon(WeaponAsset weapon)
            {
                PendingWeapons.Remove(weapon);
            }

            internal void DropOwnedWeapon(WeaponAsset weapon)
            {
                PendingWeapons.Remove(weapon);
            }

            internal void QueueWeaponIfCostAndCostLevelOk(WeaponAsset weapon)
            {
                if (ObfuscatedInt.op_GreaterThanOrEqual3(Singleton<LevelController>.Instance2.Health, weapon.price) && ObfuscatedInt.op_GreaterThanOrEqual3(Singleton<LevelController>.Instance2.CurrentState, weapon.level))
                {
                    AffordableWeapons.Add(weapon);
                }
            }

            internal void QueueWeaponIfCostAndLevelRange(WeaponAsset weapon)
            {
                if (ObfuscatedInt.op_GreaterThanOrEqual3(Singleton<LevelController>.Instance2.Health, weapon.price) && ObfuscatedInt.op_GreaterThanOrEqual3(Singleton<LevelController>.Instance2.CurrentState, weapon.level))
                {
                    AffordableWeapons.Add(weapon);
                }
            }

            internal void SpawnCardResetLocalTier(WeaponAsset weapon)
            {
                WeaponContainerGUIController card = UnityEngine.Object.Instantiate<WeaponContainerGUIController>(Shop.WeaponContainer);
                card.transform.SetParent(Shop.ContentRoot, false);
                card.BindWeaponCardPreview(weapon);
                card.RefreshPurchaseState();
            }

            internal void SpawnCardResetLocalPart(WeaponAsset weapon)
            {
                WeaponContainerGUIController card = UnityEngine.Object.Instantiate<WeaponContainerGUIController>(Shop.WeaponContainer);
                card.transform.SetParent(Shop.ContentRoot, false);
                card.BindWeaponCardCost(weapon);
                card.RefreshUnlockState();
            }

            internal void SpawnCardKeepWorldPart(WeaponAsset weapon)
            {
                WeaponContainerGUIController card = UnityEngine.Object.Instantiate<WeaponContainerGUIController>(Shop.WeaponContainer);
                card.transform.SetParent(Shop.ContentRoot, true);
                card.BindWeaponCardFrame(weapon);
                card.ShowObjectState();
            }

            internal void QueueWeaponIfPriceAndRankMatch(WeaponAsset weapon)
            {
                // Health is compared with the >= operator directly and CurrentState through
                // op_GreaterThanOrEqual2.
                if (Singleton<LevelController>.Instance2.Health >= weapon.price && ObfuscatedInt.op_GreaterThanOrEqual2(Singleton<LevelController>.Instance2.CurrentState, weapon.level))
                {
                    AffordableWeapons.Add(weapon);
                }
            }

            internal void SpawnCardResetLocalSlot(WeaponAsset weapon)
            {
                WeaponContainerGUIController card = UnityEngine.Object.Instantiate<WeaponContainerGUIController>(Shop.WeaponContainer);
                card.transform.SetParent(Shop.ContentRoot, false);
                card.BindWeaponCardBonus(weapon);
                card.RefreshUnlockState();
            }

            internal void QueueWeaponIfPriceOnlyAndRank(WeaponAsset weapon)
            {
                // Both checks use plain >=, so equality passes. Example: Health 50 with price 50,
                // and CurrentState 2 with level 2, adds the weapon.
                if (Singleton<LevelController>.Instance2.Health >= weapon.price && Singleton<LevelController>.Instance2.CurrentState >= weapon.level)
                {
                    AffordableWeapons.Add(weapon);
                }
            }

            internal void SpawnCardKeepWorldCost(WeaponAsset weapon)
            {
                WeaponContainerGUIController card = UnityEngine.Object.Instantiate<WeaponContainerGUIController>(Shop.WeaponContainer);
                card.transform.SetParent(Shop.ContentRoot, true);
                card.BindWeaponCardUpgrade(weapon);
                card.ShowRejectionState();
            }

            internal void QueueWeaponIfLevelAndBudget(WeaponAsset weapon)
            {
                // The price check here goes through op_GreaterThanOrEqual4, unlike the other Queue
                // methods that use helpers 2 or 3 for Health.
                if (ObfuscatedInt.op_GreaterThanOrEqual4(Singleton<LevelController>.Instance2.Health, weapon.price) && ObfuscatedInt.op_GreaterThanOrEqual3(Singleton<LevelController>.Instance2.CurrentState, weapon.level))
                {
                    AffordableWeapons.Add(weapon);
                }
            }

            internal void QueueWeaponIfCostAndRankReached(WeaponAsset weapon)
            {
                // op_GreaterThanOrEqual3 on Health, followed by a direct >= on CurrentState.
                if (ObfuscatedInt.op_GreaterThanOrEqual3(Singleton<LevelController>.Instance2.Health, weapon.price) && Singleton<LevelController>.Instance2.CurrentState >= weapon.level)
                {
                    AffordableWeapons.Add(weapon);
                }
            }

            internal void QueueWeaponIfLevelAndFundsMatch(WeaponAsset weapon)
            {
                // Health goes through op_GreaterThanOrEqual4 and CurrentState through
                // op_GreaterThanOrEqual2; both must hold.
                if (ObfuscatedInt.op_GreaterThanOrEqual4(Singleton<LevelController>.Instance2.Health, weapon.price) && ObfuscatedInt.op_GreaterThanOrEqual2(Singleton<LevelController>.Instance2.CurrentState, weapon.level))
                {
                    AffordableWeapons.Add(weapon);
                }
            }

            internal void QueueWeaponIfFundsAndRankReached(WeaponAsset weapon)
            {
                if (ObfuscatedInt.op_GreaterThanOrEqual2(Singleton<LevelController>.Instance2.Health, weapon.price) && ObfuscatedInt.op_GreaterThanOrEqual3(Singleton<LevelController>.Instance2.CurrentState, weapon.level))
                {
                    AffordableWeapons.Add(weapon);
                }
            }

            internal void SpawnCardResetLocalGroup(WeaponAsset weapon)
            {
                WeaponContainerGUIController card = UnityEngine.Object.Instantiate<WeaponContainerGUIController>(Shop.WeaponContainer);
                card.transform.SetParent(Shop.ContentRoot, false);
                card.BindWeaponCardRank(weapon);
                // Local placement with rank binding, ending in RefreshRequiredLevelState. The card
                // is left under ContentRoot with no reference returned, so callers cannot reach it
                // from here.
                card.RefreshRequiredLevelState();
            }
        }
    }
}
