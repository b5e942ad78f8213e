/*
 * Drives one running level through its console commands, skill casting and cooldown, the in-level
 * skill and weapon shops, potions, masks and runes. Each test starts the level with Play, reaches
 * the HUD through Hud and sends commands through Type. It then waits with Frames, Until or
 * UntilTapping before asserting on Level, Hero and Progress. Several checks read a value first and
 * compare against it afterwards, so they hold whatever the level starts with.
 */
using System;
using System.Linq;
using Defense.Core.Assets;
using Defense.GUI;
using Defense.LevelGame;
using Telravo;
using Telravo.RuntimeConsole;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace Defense.Tests
{
    public class InLevelTests : GameTest
    {
        /// <summary>
        /// Looked up on each access, so it finds the HUD of the scene loaded now; it is null when
        /// no HUD is loaded.
        /// </summary>
        private static LevelGameGUIController Hud { get { return Object.FindObjectOfType<LevelGameGUIController>(); } }

        /// <summary>
        /// Runs a line through the console singleton and then steps one frame, so the command's
        /// effect reaches the scene before the next assert.
        /// </summary>
        private static void Type(string line)
        {
            Singleton<ConsoleController>.Instance2.Execute(line);
            Frames(1);
        }

        [Fact]
        public void TheConsolesLevelCommandsChangeWhatTheyName()
        {
            Play("level_world1_1");
            // Level.Health is the value the money command raises and the HUD's ScoreText shows;
            // PendingLevel is the one skillpoint raises.
            int money = Level.Health.GetValue();
            int points = Level.PendingLevel.GetValue();

            Type("money");
            Type("skillpoint");
            ((HeroMechanic)Hero.Mechanic).ApplyManaCost(((HeroMechanic)Hero.Mechanic).CurrentMana);
            Type("mana");

            Assert.Equal(money + 1000, Level.Health.GetValue());
            // The score text can lag a frame behind the value, hence the wait of up to 3 instead
            // of a direct assert.
            Until(() => Hud.ScoreText.text == (money + 1000).ToString(), 3);
            Assert.Equal(points + 1, Level.PendingLevel.GetValue());
            Assert.True(((HeroMechanic)Hero.Mechanic).CurrentMana > 0f);

            // The dropchance command is only waited for, up to 30, until it appears in the
            // console's list before it is typed.
            Until(() => Singleton<ConsoleController>.Instance2.GetCommands().Any(c => c.Name == "dropchance"), 30);
            Type("dropchance drop");
            // The command's answer is read from the last entry of the console log.
            Assert.StartsWith("drop chance: ", Singleton<ConsoleController>.Instance2.Log.Last().Message);

            Type("fale");
            Until(() => Object.FindObjectOfType<FaleGUIController>() != null, 5);
        }

        [Fact]
        public void ASkillIsCastWithManaAndOffCooldownAndRefusedOtherwise()
        {
            Play("level_world1_1");
            GUISkillButton button = Hud.PrimarySkillButton;
            HeroMechanic hero = (HeroMechanic)Hero.Mechanic;

            // With no mana the button is not interactable; a click sent anyway must not start the
            // cooldown fill, which shows that nothing was cast.
            hero.ApplyManaCost(hero.CurrentMana);
            Frames(1);
            Assert.False(button.UseButton.interactable);
            button.UseButton.OnPointerClick(null);
            Assert.False(button.CooldownFill.enabled);

            // With full mana the cast goes through: the cooldown fill shows, the button locks, and
            // the hero's skill is the base slot's skill.
            hero.IncreaseMana(hero.MaxMana);
            Frames(1);
            Assert.True(button.UseButton.interactable);
            button.UseButton.OnPointerClick(null);
            Frames(1);
            Assert.True(button.CooldownFill.enabled);
            Assert.False(button.UseButton.interactable);
            Assert.Equal(Level.GetSkillForSlot(SkillSlot.Base), hero.Skill);

            // a second cast within the cooldown (once the first cast's window is tapped and the cast is over) is refused: the mana stays
            Frames(5);
            TapContentPopup();
            Frames(30);
            hero.IncreaseMana(hero.MaxMana);
            button.UseButton.OnPointerClick(null);
            Frames(30);
            // Mana still at its maximum after the click means the second cast was refused.
            Assert.Equal(hero.MaxMana, hero.CurrentMana);
            // The button comes back once the cooldown that CombatFormulas gives for the base
            // slot's skill has run; one second is added as margin.
            UntilTapping(() => button.UseButton.interactable, CombatFormulas.GetSkillCooldown(SkillSlot.Base, Level.GetSkillForSlot(SkillSlot.Base)) + 1f);
        }

        [Fact]
        public void ASkillUpgradeBoughtInTheLevelSpendsItsSkillPoints()
        {
            Play("level_world1_1");
            SkillAsset next = Level.GetNextSkill(SkillSlot.Base);
            // One skillpoint command per point of the price: a price of 3 types it three times.
            for (int i = 0; i < next.price; i++)
                Type("skillpoint");
            int points = Level.PendingLevel.GetValue();
            Hud.SkillShopButton();
            Frames(2);
            var window = Object.FindObjectOfType<SkillUpdateGUIController>();
            SkillUpdateContainerController upgrade = window.GetComponentsInChildren<SkillUpdateContainerController>().First(c => c.SkillKey == SkillSlot.Base);
            Assert.True(upgrade.PurchaseButton.interactable);
            // The shop window's info text shows the points available.
            Assert.Equal(points.ToString(), window.InfoText.text);

            upgrade.UseButton();
            Frames(2);

            // Buying takes exactly the price off, puts the next skill in the base slot and closes
            // the window.
            Assert.Equal(points - next.price, Level.PendingLevel.GetValue());
            Assert.Equal(next, Level.GetSkillForSlot(SkillSlot.Base));
            Assert.Null(Object.FindObjectOfType<SkillUpdateGUIController>());
        }

        [Fact]
        public void APotionUsedFromItsButtonRestoresHealthAndItsCountDrops()
        {
            ItemAsset potion = Data.GetGamesAsset().items.Single(i => i.id == "item_health_potion");
            // The potion is put into the catalog and its count raised before Play, so the level
            // starts with it on the primary item button.
            Progress.Catalog.SetItemKey(potion.id, 0);
            Progress.FindItemProgress(potion).AddFirst(2);
            Play("level_world1_1");
            int count = Progress.FindItemProgress(potion).GetCountOrOne2();
            Assert.Equal(count.ToString(), Hud.PrimaryItemButton.CountText.text);
            // The hero is hurt by 50 first, so the potion's healing can show as a rise in health.
            Hero.Mechanic.SetDamage(new DamageInfo2 { Power = 50f });
            float health = Hero.Mechanic.Health;

            Defense.Host.Game.Input("click GUIItemButton@PrimaryItemButton.UseItemButton");
            Frames(1);

            Assert.Equal(count - 1, Progress.FindItemProgress(potion).GetCountOrOne2());
            // Using the item also clears the level's selected item.
            Assert.Null(Level.SelectedItem2);
            Until(() => Hero.Mechanic.Health > health, 3);
        }

        [Fact]
        public void AMaskHurtsItsTargetForItsTimeShowsItsIconAndEnds()
        {
            Play("level_world1_1");
            MaskAsset poison = Resources.Load<MaskAsset>("Content/Masks/Poison");
            float health = Hero.Mechanic.Health;

            Hero.Mechanic.AddMask(poison);
            // Runs half the mask's time: a 4-second mask with a 0.02-second step gives 100 frames.
            Frames((int)(poison.time / 2 / EngineLoop.FrameStep));

            Assert.True(Hero.Mechanic.Health < health);
            Assert.Contains(poison, Hero.Mechanic.Masks.ActiveMasks());
            Assert.Contains(Object.FindObjectsOfType<MaskController>(), m => m.name == poison.id);
            // The mask must end within its own time, and after that, 60 more frames must not lower
            // health.
            Until(() => !Hero.Mechanic.Masks.ActiveMasks().Contains(poison), poison.time);
            health = Hero.Mechanic.Health;
            Frames(60);
            Assert.True(Hero.Mechanic.Health >= health);

            // The hint is opened directly from the messenger; its close button must remove it.
            GuiMessenger.ShowMaskHint(poison);
            Frames(1);
            HintGUI hint = Object.FindObjectOfType<HintGUI>();
            Assert.False(string.IsNullOrEmpty(hint.hintText.text));
            hint.closeButton.onClick.Invoke();
            Frames(1);
            Assert.Null(Object.FindObjectOfType<HintGUI>());
        }

        [Fact]
        public void TwoRunesDroppedMakeTheirRunewordAndItsItemIsUsed()
        {
            Play("level_world1_1");
            var runes = Object.FindObjectOfType<RunaGUIController>();
            // The expected runeword is the combo found for the Fire and Ice colours.
            RunaComboAsset word = Data.FindRunaCombo(AssetColor.Fire, AssetColor.Ice);

            Type("drop fi");
            Frames(60);
            // One rune alone leaves the combo panel hidden; only the second opens it.
            Assert.False(runes.ComboPanel.activeSelf);
            Type("drop ic");
            Frames(60);
            Assert.True(runes.ComboPanel.activeSelf);

            runes.ComboButton.onClick.Invoke();
            Frames(30);

            // Using the combo hides the panel, clears the first rune's icon and adds the word's
            // first equipment item to the level's items.
            Assert.False(runes.ComboPanel.activeSelf);
            Assert.Null(runes.FirstRuneIcon.sprite);
            Assert.Contains(word.equipmentItems[0], Level.LevelItems);
        }

        [Fact]
        public void AWeaponBoughtInTheShopIsEquippedItsAmmunitionCountsDownAndItsDurabilityBreaksIt()
        {
            Play("level_world1_1");
            // The -1 starting values show that no event has come; the listeners keep the last
            // value each event sent.
            int shots = -1;
            float durability = -1f;
            DCharacterController<HeroesAsset, HeroMechanic>.LevelChanged.AddListener(value => shots = value);
            DCharacterController<HeroesAsset, HeroMechanic>.AmmoRatioChanged.AddListener(value => durability = value);
            // Money is raised first so that the bow can be afforded.
            Type("money");
            int money = Level.Health.GetValue();
            Hud.WeaponShopButton(false);
            Frames(2);

            WeaponContainerGUIController bow = Object.FindObjectsOfType<WeaponContainerGUIController>().First(c => c.Weapon.id == "weapon_bow");
            bow.SelectButton();
            var shop = Object.FindObjectOfType<WeaponShopGUIController>();
            Assert.True(shop.BuyButton.interactable && shop.BuyButton.gameObject.activeSelf);
            shop.TakeButton();
            Frames(2);

            Assert.Equal(bow.Weapon, Level.EquippedWeapon);
            // The bow's price comes off Level.Health, the same value the money command raised.
            Assert.Equal(money - bow.Weapon.price, Level.Health.GetValue());
            Assert.Equal(bow.Weapon.amunition, shots);
            Assert.Equal(1f, durability);
            // Firing wears both down; at a durability of 0 the equipped weapon becomes the broken
            // weapon.
            Until(() => shots < bow.Weapon.amunition && durability < 1f, 15);
            Until(() => Level.EquippedWeapon == Data.GetBrokenWeapon(), 30);
            Assert.Equal(0f, durability);
        }
    }
}
