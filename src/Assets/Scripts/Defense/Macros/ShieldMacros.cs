/*
 * Runs a scripted sequence of weapon hints. A setup method shows or hides the shield button,
 * subscribes one handler to WeaponContainerGUIController.WeaponSelected, and switches the player
 * to a chosen weapon tree, but only when that tree isn't already active. The handler ignores other
 * weapon types and unsubscribes itself on its first match. It then opens a GuiMessenger hint whose
 * callback opens the next one, so hints run one after another. Each chain ends with a hint given a
 * null callback, followed by DisposeMacro.
 */
using System;
using Defense.Core.Assets;
using Defense.GUI;
using Telravo;
using UnityEngine;
using UnityEngine.Events;

namespace Defense.Macros
{
	public class ShieldMacros : BaseMacros
	{
		protected virtual void HideGuiLoadSecondTreeEnableSwap()
		{
			LevelGameGUIController levelGameGUIController = UnityEngine.Object.FindObjectOfType<LevelGameGUIController>();
			levelGameGUIController.ShieldButton.gameObject.SetActive(false);
			WeaponContainerGUIController.WeaponSelected.AddListener(OnTwohandSelected);
			// Index 1 of the tree list from GetGamesAsset2. The switch and weapon reload below run
			// only when this tree differs from the active one.
			WeaponTreeAsset item = Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().weaponTree[1];
			WeaponTreeAsset currentTree = Singleton<AssetDataBaseManager>.Instance2.GetWeaponTree();
			if (currentTree != item)
			{
				Singleton<AssetDataBaseManager>.Instance2.SelectWeaponTree(item);
				Singleton<PlayerController>.Instance2.ReloadWeapons(true);
			}
		}

		/// <summary>
		/// Starts the shield chain: OnShieldSelected, then Sell hints for contents 0, 1, 2 and 3 in
		/// that order, then DisposeMacro.
		/// </summary>
		protected override void OnStarted()
		{
			LevelGameGUIController levelGameGUIController = UnityEngine.Object.FindObjectOfType<LevelGameGUIController>();
			levelGameGUIController.ShieldButton.gameObject.SetActive(false);
			WeaponContainerGUIController.WeaponSelected.AddListener(OnShieldSelected);
			WeaponTreeAsset item = Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().weaponTree[1];
			WeaponTreeAsset currentTree = Singleton<AssetDataBaseManager>.Instance2.GetWeaponTree();
			if (currentTree != item)
			{
				Singleton<AssetDataBaseManager>.Instance2.SelectWeaponTree(item);
				Singleton<PlayerController>.Instance2.ResetWeapons(false);
			}
		}

		private void ShowEquipHint()
		{
			GuiMessenger.Equip(Asset.contents[3], ShowFinalHint);
		}

		protected virtual void ShowGuiLoadSecondTreeDisableSwap()
		{
			LevelGameGUIController levelGameGUIController = UnityEngine.Object.FindObjectOfType<LevelGameGUIController>();
			levelGameGUIController.ShieldButton.gameObject.SetActive(true);
			WeaponContainerGUIController.WeaponSelected.AddListener(OnSecondTreeAxeSelected);
			WeaponTreeAsset item = Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().weaponTree[1];
			WeaponTreeAsset currentTree = Singleton<AssetDataBaseManager>.Instance2.GetWeaponTree();
			if (currentTree != item)
			{
				Singleton<AssetDataBaseManager>.Instance2.SelectWeaponTree(item);
				Singleton<PlayerController>.Instance2.RebuildWeapons(false);
			}
		}

		protected virtual void ShowGuiLoadFirstTreeDisableSwap()
		{
			LevelGameGUIController levelGameGUIController = UnityEngine.Object.FindObjectOfType<LevelGameGUIController>();
			levelGameGUIController.ShieldButton.gameObject.SetActive(true);
			WeaponContainerGUIController.WeaponSelected.AddListener(OnSpearSelectedForSwap);
			// This is the only setup that reads its tree through GetGamesAsset instead of
			// GetGamesAsset2; it takes tree 0.
			WeaponTreeAsset item = Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset().weaponTree[0];
			WeaponTreeAsset currentTree = Singleton<AssetDataBaseManager>.Instance2.GetWeaponTree();
			if (currentTree != item)
			{
				Singleton<AssetDataBaseManager>.Instance2.SelectWeaponTree(item);
				Singleton<PlayerController>.Instance2.ResetWeapons(false);
			}
		}

		private void OnOnehandSelected(WeaponAsset weapon)
		{
			// A selection of any other type returns here and leaves the handler subscribed, so it
			// keeps waiting for a one-handed weapon.
			if (weapon.type != WeaponType.Onehand)
			{
				return;
			}
			// Unsubscribing before the hint opens means a later pick of the same type cannot start
			// this chain a second time.
			WeaponContainerGUIController.WeaponSelected.RemoveListener(OnOnehandSelected);
			GuiMessenger.Unequip(Asset.contents[1], ShowSwapHint);
		}

		private void OnTwohandSelected(WeaponAsset weapon)
		{
			if (weapon.type != WeaponType.Twohand)
			{
				return;
			}
			WeaponContainerGUIController.WeaponSelected.RemoveListener(OnTwohandSelected);
			GuiMessenger.Refresh(Asset.contents[0], ShowShieldHints);
		}

		private void OnFirstTreeAxeSelected(WeaponAsset weapon)
		{
			if (weapon.type != WeaponType.Axe)
			{
				return;
			}
			WeaponContainerGUIController.WeaponSelected.RemoveListener(OnFirstTreeAxeSelected);
			GuiMessenger.Refresh(Asset.contents[0], ShowFirstTreeEquipHint);
		}

		private void OnAxeSelectedForUpgrade(WeaponAsset weapon)
		{
			if (weapon.type != WeaponType.Axe)
			{
				return;
			}
			WeaponContainerGUIController.WeaponSelected.RemoveListener(OnAxeSelectedForUpgrade);
			// Shares ShowShieldHints with the two-hand and shield handlers, so all three chains
			// end at contents[3] and DisposeMacro.
			GuiMessenger.Upgrade(Asset.contents[0], ShowShieldHints);
		}

		private void OnSpearSelected(WeaponAsset weapon)
		{
			if (weapon.type != WeaponType.Spear)
			{
				return;
			}
			WeaponContainerGUIController.WeaponSelected.RemoveListener(OnSpearSelected);
			GuiMessenger.Unequip(Asset.contents[0], ShowSwapHint);
		}

		private void OnSpearSelectedForSwap(WeaponAsset weapon)
		{
			if (weapon.type != WeaponType.Spear)
			{
				return;
			}
			WeaponContainerGUIController.WeaponSelected.RemoveListener(OnSpearSelectedForSwap);
			GuiMessenger.Sell(Asset.contents[0], ShowSwapHint);
		}

		/// <summary>
		/// Starts the second-tree chain: Unequip contents[0], Refresh contents[1], Sell
		/// contents[4], Upgrade contents[6], then DisposeMacro.
		/// </summary>
		private void OnSecondTreeAxeSelected(WeaponAsset weapon)
		{
			if (weapon.type != WeaponType.Axe)
			{
				return;
			}
			WeaponContainerGUIController.WeaponSelected.RemoveListener(OnSecondTreeAxeSelected);
			GuiMessenger.Unequip(Asset.contents[0], ShowRefreshHint);
		}

		private void OnShieldSelected(WeaponAsset weapon)
		{
			if (weapon.type != WeaponType.Shield)
			{
				return;
			}
			WeaponContainerGUIController.WeaponSelected.RemoveListener(OnShieldSelected);
			GuiMessenger.Sell(Asset.contents[0], ShowShieldHints);
		}

		private void ShowFirstTreeUpgradeHint()
		{
			// Uses contents[7], the highest index in the class, so the first-tree chain needs
			// Asset.contents to hold at least eight entries.
			GuiMessenger.Upgrade(Asset.contents[7], FinishFirstTreeHints);
		}

		private void ShowFirstTreeEquipHint()
		{
			GuiMessenger.Equip(Asset.contents[0], ShowFirstTreeUpgradeHint);
		}

		/// <summary>
		/// Ends the first-tree chain (Refresh 0, Equip 0, Upgrade 7, Upgrade 4); this hint gets no
		/// callback, so nothing follows it.
		/// </summary>
		private void FinishFirstTreeHints()
		{
			GuiMessenger.Upgrade(Asset.contents[4], null);
			DisposeMacro();
		}

		protected virtual void ShowGuiLoadSecondTreeEnableSwap()
		{
			LevelGameGUIController levelGameGUIController = UnityEngine.Object.FindObjectOfType<LevelGameGUIController>();
			levelGameGUIController.ShieldButton.gameObject.SetActive(true);
			WeaponContainerGUIController.WeaponSelected.AddListener(OnSpearSelected);
			WeaponTreeAsset item = Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().weaponTree[1];
			WeaponTreeAsset currentTree = Singleton<AssetDataBaseManager>.Instance2.GetWeaponTree();
			if (currentTree != item)
			{
				// Uses ApplyWeaponTree and RebuildWeapons(true), where every other setup pairs
				// SelectWeaponTree with ResetWeapons, ReloadWeapons or RebuildWeapons.
				Singleton<AssetDataBaseManager>.Instance2.ApplyWeaponTree(item);
				Singleton<PlayerController>.Instance2.RebuildWeapons(true);
			}
		}

		protected virtual void ShowGuiLoadFirstTree()
		{
			LevelGameGUIController levelGameGUIController = UnityEngine.Object.FindObjectOfType<LevelGameGUIController>();
			levelGameGUIController.ShieldButton.gameObject.SetActive(true);
			WeaponContainerGUIController.WeaponSelected.AddListener(OnFirstTreeAxeSelected);
			WeaponTreeAsset item = Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().weaponTree[0];
			WeaponTreeAsset currentTree = Singleton<AssetDataBaseManager>.Instance2.GetWeaponTree();
			if (currentTree != item)
			{
				Singleton<AssetDataBaseManager>.Instance2.SelectWeaponTree(item);
				Singleton<PlayerController>.Instance2.ReloadWeapons(false);
			}
		}

		private void ShowRefreshHint()
		{
			GuiMessenger.Refresh(Asset.contents[1], ShowSellHint);
		}

		/// <summary>
		/// Shared continuation for the spear and one-hand handlers: Sell contents[0], then Equip
		/// contents[3], then ShowFinalHint.
		/// </summary>
		private void ShowSwapHint()
		{
			GuiMessenger.Sell(Asset.contents[0], ShowEquipHint);
		}

		private void ShowFinalHint()
		{
			GuiMessenger.Sell(Asset.contents[3], null);
			// DisposeMacro is called right after this last hint is requested, because the hint has
			// no callback to wait for.
			DisposeMacro();
		}

		private void ShowShieldHints()
		{
			// The inline callback chains two Sell hints, contents[1] then contents[2], before
			// handing over to ShowFinalHint.
			GuiMessenger.Sell(Asset.contents[1], delegate
			{
				GuiMessenger.Sell(Asset.contents[2], ShowFinalHint);
			});
		}

		private void ShowSellHint()
		{
			GuiMessenger.Sell(Asset.contents[4], FinishUpgradeHint);
		}

		private void FinishUpgradeHint()
		{
			GuiMessenger.Upgrade(Asset.contents[6], null);
			DisposeMacro();
		}
	}
}
