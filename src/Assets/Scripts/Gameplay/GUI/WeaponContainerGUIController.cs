/*
 * Drives one weapon card in a selection list. BindWeaponCardSlot fills the icon, new badge, level
 * count and card-type sprite from the asset and its level-up entry. RefreshRequiredLevelState then
 * sets the card's visibility and status from the level controller's equipped or selected weapon,
 * health and current state. Clicking broadcasts the weapon through a static event that every card
 * listens to, so all cards refresh together and the clicked card switches to its ShowLockedState
 * layout.
 */
using Defense.Core.Assets;
using Defense.LevelGame;
using Defense.LevelUp;
using Telravo;
using UnityEngine;
using UnityEngine.UI;

namespace Defense.GUI {

	public class WeaponContainerGUIController : MonoBehaviour {

		public GameObject NewBadgeObject;
        public Sprite UnlockedSprite;
        public Sprite LockedSprite;
		public Image IconImage;
		public Image StatusImage;
		public Image CardTypeImage;
		public Sprite PrimaryTypeSprite;
		public Sprite SecondaryTypeSprite;
		public GameObject ContentObject;
		public GameObject AvailableObject;
        public GameObject CurrentObject;
        public CanvasGroup RootCanvasGroup;
        public Text LevelLabel;
        public Text CountLabel;
        private WeaponLevelUp _weapon;

        /// <summary>
        /// Static, so it is one channel shared by every card: a single Invoke reaches all instances
        /// that registered in Start.
        /// </summary>
        public static OneArgEvent<WeaponAsset> WeaponSelected = new OneArgEvent<WeaponAsset>();
        internal WeaponAsset Weapon;

        internal void BindWeaponCardSlot(WeaponAsset weaponAsset)
        {
            Weapon = weaponAsset;
            IconImage.sprite = weaponAsset.icon250.Value;
            IconImage.SetNativeSize();
            // Once this returns null, the early return leaves the badge, count, card-type sprite
            // and StatusImage name as the previous binding set them.
            _weapon = Singleton<LevelUpManager>.Instance2.FindWeapon(weaponAsset);
            if (_weapon == null) return;
            NewBadgeObject.SetActive(_weapon.AsNew);
            StatusImage.name = Weapon.id;
            // The grade is shown one-based: CurrentGrade 0 displays "1" and grade 2 displays "3".
            int level = _weapon.CurrentGrade + 1;
            CountLabel.text = level.ToString();
            // If the choose type is neither DEFINITE nor RATE, CardTypeImage keeps whatever sprite
            // it already had.
            if (_weapon.ChooseTypeTable.cardChooseType == CardChooseType.DEFINITE)
            {
                CardTypeImage.sprite = PrimaryTypeSprite;
            }
            else if (_weapon.ChooseTypeTable.cardChooseType == CardChooseType.RATE)
            {
                CardTypeImage.sprite = SecondaryTypeSprite;
            }
        }

        public void SelectButton()
        {
            WeaponSelected.Invoke(Weapon);
        }

        internal void ShowLockedState()
        {
            ContentObject.SetActive(true);
			AvailableObject.SetActive(false);
            CurrentObject.SetActive(false);
        }

        /// <summary>
        /// Needs a prior BindWeaponCardSlot call, because Weapon.price and Weapon.level are read
        /// unguarded.
        /// </summary>
        internal void RefreshRequiredLevelState()
        {
			ContentObject.SetActive(false);
			CurrentObject.SetActive(Singleton<LevelController>.Instance2.EquippedWeapon == Weapon || Singleton<LevelController>.Instance2.SelectedWeapon == Weapon);
			AvailableObject.SetActive(ObfuscatedInt.op_LessThan2(Singleton<LevelController>.Instance2.Health, Weapon.price) && !CurrentObject.activeSelf || ObfuscatedInt.op_LessThan2(Singleton<LevelController>.Instance2.CurrentState, Weapon.level));
			StatusImage.sprite = AvailableObject.activeSelf ? UnlockedSprite : LockedSprite;
			if (ObfuscatedInt.op_LessThan2(Singleton<LevelController>.Instance2.CurrentState, Weapon.level))
			{
				LevelLabel.gameObject.SetActive(true);
				// The level number is appended straight after the localized prefix, with no
				// separator added here.
				LevelLabel.text = LocalizationManager.GetTextByTag("gui@required_level_label", false) + Weapon.level;
			}
			else
			{
				LevelLabel.gameObject.SetActive(false);
			}
        }

        /// <summary>
        /// Each of these binders simply delegates to BindWeaponCardSlot, so all of them produce
        /// identical results.
        /// </summary>
        internal void BindWeaponCard(WeaponAsset weaponAsset) { BindWeaponCardSlot(weaponAsset); }
        internal void BindWeaponCardBadge(WeaponAsset weaponAsset) { BindWeaponCardSlot(weaponAsset); }
        internal void BindWeaponCardBonus(WeaponAsset weaponAsset) { BindWeaponCardSlot(weaponAsset); }
        internal void BindWeaponCardCost(WeaponAsset weaponAsset) { BindWeaponCardSlot(weaponAsset); }
        internal void BindWeaponCardDirect(WeaponAsset weaponAsset) { BindWeaponCardSlot(weaponAsset); }
        internal void BindWeaponCardFrame(WeaponAsset weaponAsset) { BindWeaponCardSlot(weaponAsset); }
        internal void BindWeaponCardGrade(WeaponAsset weaponAsset) { BindWeaponCardSlot(weaponAsset); }
        internal void BindWeaponCardPreview(WeaponAsset weaponAsset) { BindWeaponCardSlot(weaponAsset); }
        internal void BindWeaponCardRank(WeaponAsset weaponAsset) { BindWeaponCardSlot(weaponAsset); }
        internal void BindWeaponCardTier(WeaponAsset weaponAsset) { BindWeaponCardSlot(weaponAsset); }
        internal void BindWeaponCardUpgrade(WeaponAsset weaponAsset) { BindWeaponCardSlot(weaponAsset); }

        /// <summary>
        /// Each of these simply delegates to RefreshRequiredLevelState, so none of them has
        /// behaviour of its own.
        /// </summary>
        internal void RefreshCreatedState() { RefreshRequiredLevelState(); }
        internal void RefreshEmptyLabel() { RefreshRequiredLevelState(); }
        internal void RefreshLevelStateVisible() { RefreshRequiredLevelState(); }
        internal void RefreshPurchaseState() { RefreshRequiredLevelState(); }
        internal void RefreshRequestState() { RefreshRequiredLevelState(); }
        internal void RefreshSystemSettingState() { RefreshRequiredLevelState(); }
        internal void RefreshUnlockState() { RefreshRequiredLevelState(); }
        internal void ShowAutoAttackState() { RefreshRequiredLevelState(); }
        internal void ShowAvatarState() { RefreshRequiredLevelState(); }
        internal void ShowEmptyLabelState() { RefreshRequiredLevelState(); }
        internal void ShowObjectState() { RefreshRequiredLevelState(); }
        internal void ShowRejectionState() { RefreshRequiredLevelState(); }

        /// <summary>
        /// Every card refreshes first. The clicked card then calls ShowLockedState, which turns
        /// ContentObject back on and hides AvailableObject and CurrentObject. This overrides the
        /// refresh it just did.
        /// </summary>
        private void OnWeaponSelected(WeaponAsset selectedWeapon)
        {
            RefreshRequiredLevelState();
            if (selectedWeapon == Weapon)
            {
                ShowLockedState();
            }
        }

        /// <summary>
        /// Registration happens in Start, so a card that has not started yet misses selections
        /// broadcast before then.
        /// </summary>
        public void Start()
        {
            WeaponSelected.AddListener(OnWeaponSelected);
        }
    }
}
