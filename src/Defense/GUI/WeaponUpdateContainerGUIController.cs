/*
 * Drives one weapon tile in an upgrade list. Binding fills the icon, card progress, level and type
 * sprite from the weapon's level-up record. A static event shared by all tiles means that
 * selecting one tile opens its own detail panel while every other tile closes its panel and
 * refreshes its affordability sprite.
 */
using Defense;
using Defense.Core.Assets;
using Defense.LevelUp;
using Telravo;


using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Defense.GUI
{
	public class WeaponUpdateContainerGUIController : MonoBehaviour
	{
		/// <summary>
		/// Because this is static, every tile raises and listens to the same event.
		/// </summary>
		public static OneArgEvent<WeaponAsset> WeaponSelection = new OneArgEvent<WeaponAsset>();
		public GameObject NewMarker;
		public Sprite UnavailableSprite;
		public Sprite AvailableSprite;
		public Image IconImage;
		public Image StatusImage;
		public Image TypeImage;
		public Sprite PrimaryTypeSprite;
		public Sprite SecondaryTypeSprite;
		public GameObject DetailPanel;
		public Text StatusText;
		public Text LevelText;

		private WeaponLevelUp levelUp;
		internal WeaponAsset SelectedWeapon;

		internal void BindWithMaxStatus(WeaponAsset weapon)
		{
			this.SelectedWeapon = weapon;
			this.IconImage.sprite = weapon.icon250.Value;
			this.IconImage.SetNativeSize();
			this.levelUp = Singleton<LevelUpManager>.Instance2.FindWeapon(weapon);
			if (this.levelUp == null)
				return;
			// Without a level-up record, only the icon is updated.
			this.NewMarker.SetActive(this.levelUp.AsNew);
			this.StatusImage.name = weapon.id;
			int value1 = this.levelUp.GetPriceCardsFromKey();
			// A card price of zero counts as fully upgraded and shows the max label; otherwise the
			// text reads, for example, "3/10".
			if (value1 == 0)
				this.StatusText.text = LocalizationManager.GetTextByTag("gui@talent_max_btn", false);
			else
				this.StatusText.text = this.levelUp.CardCount + "/" + this.levelUp.GetPriceCardsFromKey();
			// The shown level is the grade plus one, so grade 0 shows as 1.
			int num1 = this.levelUp.CurrentGrade + 1;
			this.LevelText.text = num1.ToString();
			if (this.levelUp.ChooseTypeTable.cardChooseType == CardChooseType.Primary)
				this.TypeImage.sprite = this.PrimaryTypeSprite;
			else if (this.levelUp.ChooseTypeTable.cardChooseType == CardChooseType.Secondary)
				this.TypeImage.sprite = this.SecondaryTypeSprite;
		}

		private void OnWeaponSelected(WeaponAsset weapon)
		{
			// Every tile closes its panel first, so only the matching tile ends up open.
			this.HideDetailWithStateB();
			if (weapon != this.SelectedWeapon)
				return;
			this.ShowDetailPanelOnChange();
		}

		internal void HideDetailWithStateB()
		{
			this.DetailPanel.SetActive(false);
			this.StatusImage.sprite = !this.levelUp.IsCurrentUpgradeAffordable() ? this.UnavailableSprite : this.AvailableSprite;
		}

		internal void ShowDetailPanelOnChange()
		{
			this.DetailPanel.SetActive(true);
		}

		public void SelectButton()
		{
			WeaponUpdateContainerGUIController.WeaponSelection.Invoke(this.SelectedWeapon);
		}

		public void Start()
		{
			WeaponUpdateContainerGUIController.WeaponSelection.AddListener(new UnityAction<WeaponAsset>(this.OnWeaponSelected));
		}

		public void OnDestroy()
		{
			// A fresh delegate still removes the listener, since delegates compare equal by target
			// and method.
			WeaponUpdateContainerGUIController.WeaponSelection.RemoveListener(new UnityAction<WeaponAsset>(this.OnWeaponSelected));
		}
	}
}
