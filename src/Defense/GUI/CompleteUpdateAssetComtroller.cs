/*
 * Shows a weapon or amulet card upgrade as two cards, the current grade and the next one, with
 * card count, soul price and grade number. SetAsset fills the cards and stores the matching
 * level-up progress. Start wires the buttons: the primary one closes the dialog, and the secondary
 * one tries the upgrade and then loads the weapon or amulet scene.
 */
using Defense.Core.Assets;
using Defense.LevelUp;
using Telravo;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Defense.GUI
{
	public class CompleteUpdateAssetComtroller : DefenseDialogWindowsController
	{
		public Button PrimaryButton;

		public Button SecondaryButton;

		public Color ActiveColor;

		public Color InactiveColor;

		public Image StatusImage;

		public Image FrameImage;

		public CompleteUpdateCard LeftCard;

		public CompleteUpdateCard RightCard;

		public Text TitleText;

		public Text CountText;

		public Text SoulsText;

		/// <summary>
		/// Level-up progress found by SetAsset; while null, the upgrade click returns at once.
		/// </summary>
		private CardUpgrade Object;

		private void OnCompleteUpdateClicked()
		{
			if (this.Object == null)
			{
				return;
			}
			this.Object.TryUpgradeCurrent();
			// Only these two progress types lead to a scene load; any other kind leaves the dialog
			// open.
			if (this.Object is WeaponLevelUp)
			{
				Singleton<Loader>.Instance2.LoadSceneNotAsync(GameConfig.Weapon2SceneName, false);
				return;
			}
			if (this.Object is AmuletLevelUp)
			{
				Singleton<Loader>.Instance2.LoadSceneNotAsync(GameConfig.AmuletsSceneName, false);
				return;
			}
		}

		private void OnCloseClicked()
		{
			this.CloseButton();
		}

		public override void Start()
		{
			this.PrimaryButton.onClick.AddListener(new UnityAction(this.OnCloseClicked));
			this.SecondaryButton.onClick.AddListener(new UnityAction(this.OnCompleteUpdateClicked));
		}

		public CompleteUpdateAssetComtroller()
		{
		}

		public void SetAsset(AssetBase anAsset)
		{
			if (anAsset is WeaponAsset)
			{
				WeaponAsset anAsset2 = Singleton<AssetDataBaseManager>.Instance2.GetWeaponGradeOf(anAsset as WeaponAsset);
				WeaponAsset anAsset3 = Singleton<AssetDataBaseManager>.Instance2.GetNextWeaponGrade(anAsset as WeaponAsset);
				this.LeftCard.SetAssetWeapon(anAsset2);
				this.RightCard.SetAssetWeapon(anAsset3);
				WeaponLevelUp weaponLevelUp = Singleton<LevelUpManager>.Instance2.FindWeapon(anAsset as WeaponAsset);
				this.Object = weaponLevelUp;
			}
			else if (anAsset is AmuletAsset)
			{
				AmuletLevelUp amuletLevelUp = Singleton<LevelUpManager>.Instance2.FindAmuletProgress(anAsset as AmuletAsset);
				this.Object = amuletLevelUp;
				// Both amulet cards show the same linked asset at grades N and N+1, while weapons
				// use two separate grade assets.
				this.LeftCard.SetAmuletAsset(amuletLevelUp.GetLinkedAsset() as AmuletAsset, amuletLevelUp.CurrentGrade);
				this.RightCard.SetAmuletAsset(amuletLevelUp.GetLinkedAsset() as AmuletAsset, amuletLevelUp.CurrentGrade + 1);
			}
			// For any other asset kind, Object keeps its earlier value, which is null on first
			// use.
			if (this.Object == null)
			{
				return;
			}
			CardPrice cardPrice = Singleton<AssetDataBaseManager>.Instance2.GetCardPrice2(this.Object.CurrentGrade);
			if (cardPrice != null)
			{
				// Without a price, the button keeps whatever interactable state it had before.
				this.SecondaryButton.interactable = this.Object.IsCurrentUpgradeAffordable();
				this.SoulsText.text = cardPrice.souls.ToString();
			}
			Image image = this.StatusImage;
			Color color = this.Object.IsCurrentUpgradeAffordable() ? this.ActiveColor : this.InactiveColor;
			this.FrameImage.color = color;
			image.color = color;
			// With 3 cards and a price of 5 this reads "3/5", and the check below turns it red.
			this.TitleText.text = string.Concat(this.Object.CardCount, "/", this.Object.GetPriceCardsFromKey());
			// Grades are zero-based, so grade 0 is shown as "1".
			this.CountText.text = (this.Object.CurrentGrade + 1).ToString();
			if (this.Object.CardCount < this.Object.GetPriceCardsFromKey())
			{
				this.TitleText.color = Color.red;
			}
		}
	}
}
