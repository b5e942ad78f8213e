/*
 * A dialog lists every weapon in the weapon tree named by the "UpdateWeaponTree" player preference
 * and shows details for the selected one. Start builds one container per weapon and picks the
 * current weapon. It then subscribes to the static WeaponSelection event and, one frame later,
 * raises that event itself. So both the first display and later clicks flow through
 * OnWeaponSelected into UpdateTree, which fills the name, description, stat, durability, mask
 * slots and upgrade button.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using Defense.LevelUp;
using Defense.Core.Assets;
using System;
using Telravo;

namespace Defense.GUI
{
	public class WeaponUpdateGUIController : DefenseDialogWindowsController
	{
		public List<MaskInfo> MaskSlots;
		public Text StatValueText;
		public Text DurabilityText;
		public WeaponUpdateContainerGUIController ContainerPrefab;
		public Transform ContainerParent;
		public Text NameText;
		public Text DescriptionText;
		public Button ActionButton;
		private WeaponTreeAsset m_weaponTree;

		/// <summary>
		/// Static, so the selection outlives this window; Start keeps it only if the weapon is
		/// still in the rebuilt list, otherwise it resets it.
		/// </summary>
		private static WeaponAsset mCurrentWeapon;

		/// <summary>
		/// Maps each level-up entry to the weapon grade the asset database returns for its linked
		/// weapon asset.
		/// </summary>
		static Converter<WeaponLevelUp,WeaponAsset> toWeaponAsset=delegate( WeaponLevelUp levelUp )
			{
				return Singleton<AssetDataBaseManager>.Instance2.GetWeaponGradeOf(levelUp.GetLinkedAsset() as WeaponAsset);
			};

		public void UpdateBtn()
		{
			GuiMessenger.ShowCardUpgradeWindow ( mCurrentWeapon );
		}

            /// <summary>
            /// Each container is bound with its maximum status and starts with its detail view
            /// hidden.
            /// </summary>
            private void AddContainer(WeaponAsset weapon)
            {
                WeaponUpdateContainerGUIController c = Instantiate<WeaponUpdateContainerGUIController>(this.ContainerPrefab);
                c.transform.SetParent(this.ContainerParent, false);
                c.BindWithMaxStatus(weapon);
                c.HideDetailWithStateB();
            }

            /// <summary>
            /// Called through the static WeaponSelection event, including the call raised by
            /// WaitOneFrameAndSelect.
            /// </summary>
            private void OnWeaponSelected(WeaponAsset weapon)
            {
                mCurrentWeapon = weapon;
                UpdateTree();
            }

		private void UpdateTree()
        {
            string text;
            bool d;
            float e;
            float s;
            WeaponLevelUp c2;
            CardPrice c4;
            int f = 0;

            NameText.text = LocalizationManager.GetTextByTag(mCurrentWeapon.name_tag, false);
            text = LocalizationManager.GetTextByTag(mCurrentWeapon.description_tag, false);
            DescriptionText.text = PathTemplate.FormatTemplate<WeaponAsset>(text, mCurrentWeapon, 0);
            // Shields show base physical defense and an empty durability line; every other type
            // shows damage per second from CombatFormulas plus durability.
            d = mCurrentWeapon.type == WeaponType.Shield;
            e = (d ? mCurrentWeapon.base_physic_defense : CombatFormulas.GetWeaponDps(mCurrentWeapon));
            StatValueText.text = (d ? LocalizationManager.GetTextByTag("GUI@weapon_props_defense", false) : LocalizationManager.GetTextByTag("GUI@weapon_props_damage", false)) + e.ToString();
            if (!d)
            {
                s = mCurrentWeapon.durability;
                DurabilityText.text = LocalizationManager.GetTextByTag("GUI@weapon_props_durability", false) + " " + s;
            }
            else
            {
                DurabilityText.text = string.Empty;
            }
            // f is the next free slot, shared by the three loops in order: equipment, defense,
            // then target masks. With four slots and 2 equipment, 1 defense and 0 target masks,
            // slots 0 to 2 are set and slot 3 is cleared. A fifth mask throws before any write
            // past the slot list.
            f = 0;
            mCurrentWeapon.equipmentMasks.ForEach(delegate(MaskAsset mask)
            {
                if (f >= MaskSlots.Count)
                {
                    throw new Exception("Сумарное количество масок на оружие не должно быть более 4-х");
                }
                MaskSlots[f].SetAsset(mask);
                f++;
            });
            mCurrentWeapon.defenseMasks.ForEach(delegate(MaskAsset mask)
            {
                if (f >= MaskSlots.Count)
                {
                    throw new Exception("Сумарное количество масок на оружие не должно быть более 4-х");
                }
                MaskSlots[f].SetAsset(mask);
                f++;
            });
            mCurrentWeapon.targetMasksChance.ForEach(delegate(MaskAssetChance chance)
            {
                if (f >= MaskSlots.Count)
                {
                    throw new Exception("Сумарное количество масок на оружие не должно быть более 4-х");
                }
                MaskSlots[f].SetAsset(chance.mask);
                f++;
            });
            // Clears the leftover slots so icons from a previously shown weapon do not remain.
            if ( f < MaskSlots.Count )
            {
				while ( f < MaskSlots.Count )
				{
					MaskSlots [ f ].SetAsset ( null );
					f++;
				}
            }
            // The upgrade button is visible only when the database has a card price for the
            // weapon's current grade.
            c2 = Singleton<LevelUpManager>.Instance2.FindWeapon(mCurrentWeapon);
            c4 = Singleton<AssetDataBaseManager>.Instance2.GetCardPrice2(c2.CurrentGrade);
            if (c4 == null)
            {
                ActionButton.gameObject.SetActive(false);
            }
            else
            {
                ActionButton.gameObject.SetActive(true);
            }
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            // WeaponSelection is static, so the listener must be removed or the destroyed window
            // would still receive selections.
            WeaponUpdateContainerGUIController.WeaponSelection.RemoveListener(OnWeaponSelected);
        }

        public override void CloseButton()
        {
            // Inside the level scene the level HUD is hidden before the previous scene is loaded.
            if (Singleton<Loader>.Instance2.ActiveSceneName == SceneNames.LevelSceneName)
            {
                GuiMessenger.HideLevelHud();
            }
            Singleton<Loader>.Instance2.LoadLastSceneNotAcync();
        }

		public override void Start()
		{
            List<WeaponAsset> wait;
            base.Start();

            string treeName = PlayerPrefs.GetString("UpdateWeaponTree");
            m_weaponTree = Singleton<AssetDataBaseManager>.Instance2.FindWeaponTreeByName(treeName);
            Singleton<PlayerController>.Instance2.PlayAudioAsset(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().soulSpend, false);
            // Entries from the false filter come first, then those from the true filter, and
            // containers are created in that order.
            List<WeaponLevelUp> levelUp = Singleton<LevelUpManager>.Instance2.FilterWeapons(m_weaponTree, false);
            levelUp.AddRange(Singleton<LevelUpManager>.Instance2.FilterWeapons(m_weaponTree, true));

            wait = levelUp.ConvertAll(toWeaponAsset);
            wait.ForEach(AddContainer);
            // An empty list makes wait[0] throw, so the tree must yield at least one weapon.
            if (mCurrentWeapon == null || !wait.Contains(mCurrentWeapon))
            {
                mCurrentWeapon = wait[0];
            }
            WeaponUpdateContainerGUIController.WeaponSelection.AddListener(OnWeaponSelected);
            ActionButton.onClick.AddListener(UpdateBtn);
            StartCoroutine(WaitOneFrameAndSelect());
		}

        IEnumerator WaitOneFrameAndSelect()
        {
            // Delays the selection event by one frame, giving the containers created in Start time
            // to initialise before the event reaches them.
            yield return null;

            WeaponUpdateContainerGUIController.WeaponSelection.Invoke(mCurrentWeapon);
        }
    }
}
