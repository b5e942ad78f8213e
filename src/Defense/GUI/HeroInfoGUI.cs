/*
 * Fills a hero info panel once when it starts. The icon and localized title come from the selected
 * hero asset. Health, mana, regen, damage and combo figures are read from the level's active hero
 * and shown as whole numbers. A reduction percentage comes from passing a 100-power damage value
 * through the defense formula. The action button is wired to close the panel.
 */
using Defense.Core.Assets;
using Defense.GUI;
using Defense.LevelGame;
using Telravo;
using UnityEngine;
using UnityEngine.UI;

namespace Defense.GUI
{
	public class HeroInfoGUI : NotificationGUIController
	{
		public Text TitleText;
		public Text InfoTextOne;
		public Text InfoTextTwo;
		public Text InfoTextThree;
		public Text InfoTextFour;
		public Text DamageText;
		public Text CountText;
		public Text ValueText;
		public Image IconImage;
		public Button ActionButton;

		public override void Start()
		{
			// The base class's Start runs before any text or listener is set here.
			base.Start();
			HeroesAsset heroAsset = Singleton<AssetDataBaseManager>.Instance2.GetSelectedHero();
			IconImage.sprite = heroAsset.icon828_810.Value;
			TitleText.text = LocalizationManager.GetTextByTag(heroAsset.name_tag, false);
			HeroMechanic HeroMechanic = Singleton<LevelController>.Instance2.ActiveHero;
			// The int casts truncate toward zero, so 99.7 of 120 health shows as "99/120".
			InfoTextOne.text = (int)HeroMechanic.Health + "/" + (int)HeroMechanic.MaxHealth;
			InfoTextTwo.text = (int)HeroMechanic.CurrentMana + "/" + (int)HeroMechanic.MaxMana;
			// Mana and health regen are summed into one figure before truncation, e.g. 2.5 + 1.8
			// shows "4/" plus the per-second text.
			InfoTextThree.text = ((int)(HeroMechanic.ManaRegen + HeroMechanic.HealthRegen)) + "/" + LocalizationManager.GetTextByTag("gui@persec", false);
			InfoTextFour.text = ((int)(HeroMechanic.ManaPerTick + HeroMechanic.ManaRegenRate)) + "/" + LocalizationManager.GetTextByTag("gui@persec", false);
			DamageText.text = ((int)HeroMechanic.GetDamage().ComputeTotalDamage()).ToString();
			CountText.text = HeroMechanic.ComboCount.ToString();
			// A probe of power 100 makes the result read directly as a percentage.
			DamageInfo2 fireAccuracyProperty = new DamageInfo2(DamageKind.FDGBHIJDJKN, string.Empty);
			fireAccuracyProperty.Power = 100f;
			fireAccuracyProperty.IsActive = true;
			// The hero's asset, masks and active weapon decide how far the power is reduced.
			DamageInfo2 finalValue = CombatFormulas.ApplyDefense(fireAccuracyProperty, HeroMechanic.GetAsset(), HeroMechanic.Masks, HeroMechanic.ActiveWeapon);
			// If the power comes back as 35, this shows "65%".
			ValueText.text = ((int)(100f - finalValue.Power)) + "%";
			ActionButton.onClick.AddListener(CloseButton);
		}
	}
}
