/*
 * Fills a hero information dialog once, when it starts, with the selected hero's base stats and
 * the current talent values, and sends the player back to the lobby when the dialog is closed.
 * Start runs base setup and clears talents, then reads the selected hero, wires the action button
 * to the close handler, writes every text field, sets the icon, and finally updates the player
 * state.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using Defense.Core.Assets;
using Telravo;
using Defense.LevelUp;

namespace Defense.GUI
{
    public class HeroInfoGUIController : DialogWindowsController
    {
        public Button ActionButton;
        public Image HeroIcon;
        public Text NameText;
        public Text DescriptionText;
        public Text HpMaxText;
        public Text MpMaxText;
        public Text PdefText;
        public Text AttacksPerTenSecText;
        public Text CritChanceText;
        public Text LevelText;
        public Text StartCurrencyText;
        public Text SubtitleText;
        public Text ItemDropChanceText;
        public Text HealthRegenText;
        public Text BaseManaRegenText;
        public Text BaseMagicDamageText;
        public Text TowerDamageAdditionalText;
        public Text SmallDamageAdditionalText;
        public Text BigDamageAdditionalText;
        public Text MagicDamageAdditionalText;
        public Text ArmoredDamageAdditionalText;
        public Text BossDamageAdditionalText;
        public Text SmallDamageReductionText;
        public Text BigDamageReductionText;
        public Text MagicDamageReductionText;
        public Text ArmoredDamageReductionText;
        public Text BossDamageReductionText;
        /// <summary>
        /// Set only in Start; every field read in Start depends on it being the selected hero.
        /// </summary>
        private HeroesAsset hero;
        /// <summary>
        /// Captured by the field initializer when the component is created, so this reference is
        /// taken before Start calls ClearTalents.
        /// </summary>
        private TalentData talents = Singleton<AssetDataBaseManager>.Instance2.Talents;

        /// <summary>
        /// Truncates toward zero rather than rounding, so 12.9 shows as "12" and -0.5 as "0"; all
        /// numeric fields in this dialog go through here.
        /// </summary>
        private string FormatString(float value)
        {
          return ((int) value).ToString();
        }

        /// <summary>
        /// Used both as the base-class override and as the action button's listener, so either path
        /// loads the lobby scene.
        /// </summary>
        public override void CloseButton()
        {
          Singleton<Loader>.Instance2.LoadSceneAsync(SceneNames.LobbyScene, true);
        }

        public override void Start()
        {
          base.Start();
          // Runs before the hero and talent values are read below.
          Singleton<AssetDataBaseManager>.Instance2.ClearTalents();
          this.hero = Singleton<AssetDataBaseManager>.Instance2.GetSelectedHero();
          // Adds one listener per Start call; the action button closes the dialog rather than
          // performing a separate action.
          this.ActionButton.onClick.AddListener(new UnityAction(this.CloseButton));
          this.NameText.text = LocalizationManager.GetTextByTag(this.hero.name_tag, false);
          this.DescriptionText.text = LocalizationManager.GetTextByTag(this.hero.description_tag, false);
          this.HpMaxText.text = this.FormatString(this.hero.hp_max_base);
          this.MpMaxText.text = this.FormatString(this.hero.mp_max_base);
          this.PdefText.text = this.FormatString(this.hero.pdef_base);
          this.AttacksPerTenSecText.text = this.FormatString(this.hero.attacks_per_10sec);
          this.CritChanceText.text = this.FormatString(this.hero.crit_chance_base);
          // The level field shows the total of spent points from the level-up manager, not a value
          // from the hero asset.
          this.LevelText.text = this.FormatString(Singleton<LevelUpManager>.Instance2.GetTotalSpentPoints());
          this.StartCurrencyText.text = this.FormatString(this.talents.start_currency);
          // The subtitle is always a fixed "0", unlike the other fields.
          this.SubtitleText.text = "0";
          this.ItemDropChanceText.text = this.FormatString(this.talents.item_drop_chance);
          this.HealthRegenText.text = this.FormatString(this.talents.health_regen);
          this.BaseManaRegenText.text = this.FormatString(this.talents.base_mana_regen);
          this.BaseMagicDamageText.text = this.FormatString(this.talents.base_magic_damage);
          this.TowerDamageAdditionalText.text = this.FormatString(this.talents.tower_damage_additional);
          this.SmallDamageAdditionalText.text = this.FormatString(this.talents.small_damage_additional);
          this.BigDamageAdditionalText.text = this.FormatString(this.talents.big_damage_additional);
          this.MagicDamageAdditionalText.text = this.FormatString(this.talents.magic_damage_additional);
          this.ArmoredDamageAdditionalText.text = this.FormatString(this.talents.armored_damage_additional);
          this.BossDamageAdditionalText.text = this.FormatString(this.talents.boss_damage_additional);
          this.SmallDamageReductionText.text = this.FormatString(this.talents.small_damage_reduction);
          this.BigDamageReductionText.text = this.FormatString(this.talents.big_damage_reduction);
          this.MagicDamageReductionText.text = this.FormatString(this.talents.magic_damage_reduction);
          this.ArmoredDamageReductionText.text = this.FormatString(this.talents.armored_damage_reduction);
          this.BossDamageReductionText.text = this.FormatString(this.talents.boss_damage_reduction);
          this.HeroIcon.sprite = this.hero.icon828_810.Value;
          // Must follow the sprite assignment, because it resizes the image to the size of
          // whichever sprite is set at the time of the call.
          this.HeroIcon.SetNativeSize();
          // Passes the games asset's windowsOpen value with false, after all fields have been
          // filled.
          Singleton<PlayerController>.Instance2.SetStateMainHero(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().windowsOpen, false);
        }
    }
}
