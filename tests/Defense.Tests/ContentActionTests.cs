/*
 * Runs content-driven actions inside levels and screens and checks their effects: the meteor, a
 * potion, a bomb, skill and shield upgrades, runes and runewords, unit drops, achievement rewards
 * and a content hint. TutorialDone is false, so the constructor leaves the tutorial to be played.
 * The meteor test plays through its first steps, while most of the other tests call SkipTutorial
 * first. Effects are read from the hero and the units, from Progress and Level, or from the lines
 * the game prints, which Printed captures.
 */
using System.Linq;
using Defense.Core.Assets;
using Defense.GUI;
using Defense.Host;
using Defense.LevelGame;
using Defense.LevelUp;
using Telravo;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace Defense.Tests
{
    public class ContentActionTests : GameTest
    {
        /// <summary>
        /// The constructor leaves the first start in the tutorial level, which the meteor test
        /// relies on.
        /// </summary>
        protected override bool TutorialDone { get { return false; } }

        private static LevelGameGUIController Hud { get { return Object.FindObjectOfType<LevelGameGUIController>(); } }

        private static void PlayWithItem(string itemId)
        {
            // Single throws unless exactly one item has the id.
            ItemAsset item = Data.GetGamesAsset().items.Single(i => i.id == itemId);
            // The item is set on key 0 and given one count before the level starts, so the primary
            // item button has it to use.
            Progress.Catalog.SetItemKey(item.id, 0);
            Progress.FindItemProgress(item).AddFirst(1);
            Play("level_world1_1");
        }

        [Fact]
        public void AMeteorCastRunsItsActionWhoseShellDamagesTheUnits()
        {
            // the tutorial's first steps (each a window that waits for its tap), then a goblin near the hero
            UntilTapping(() => Hero != null && Object.FindObjectsOfType<UnitController>().Any(u => u.transform.position.x - Hero.transform.position.x < 3f), 40);
            // Mana is filled so the ultra skill can be cast.
            HeroMechanic hero = (HeroMechanic)Hero.Mechanic;
            hero.IncreaseMana(hero.MaxMana);
            Frames(1);

            // The button is pressed first. The touch then lands 1.5 units right of the hero,
            // converted to screen coordinates with the main camera, and 90 frames let the cast
            // play out.
            Hud.UltraSkillButton.UseButton.OnPointerClick(null);
            Vector3 at = Camera.main.WorldToScreenPoint(Hero.transform.position + Vector3.right * 1.5f);
            string shown = Printed(() => { Game.Input("touch " + at.x + " " + at.y); Frames(90); });

            Assert.Contains("[audio] play meteor", shown);
            Assert.Contains("[DamageText] 59", shown); // the meteor's 60, less the goblin's armour
        }

        [Fact]
        public void ALargePotionUsedRunsItsActionWhichHealsTheHeroToFull()
        {
            SkipTutorial();
            PlayWithItem("item_health_potion");
            // 50 damage leaves room for the heal to show.
            Hero.Mechanic.SetDamage(new DamageInfo2 { Power = 50f });
            Assert.True(Hero.Mechanic.Health < Hero.Mechanic.MaxHealth);

            Game.Input("click GUIItemButton@PrimaryItemButton.UseItemButton");
            Frames(2);

            Assert.Equal(Hero.Mechanic.MaxHealth, Hero.Mechanic.Health);
        }

        [Fact]
        public void ABombUsedThrowsItsShellWhichStunsTheUnitsNotTheHero()
        {
            SkipTutorial();
            PlayWithItem("item_bomb");
            // Waits up to 30 s for a unit whose x is less than 4 past the hero's.
            Until(() => Object.FindObjectsOfType<UnitController>().Any(u => u.transform.position.x - Hero.transform.position.x < 4f), 30);
            MaskAsset stun = Resources.Load<MaskAsset>("Content/Masks/Stun");

            Game.Input("click GUIItemButton@PrimaryItemButton.UseItemButton");
            // At least one unit must carry the stun mask within 3 s.
            Until(() => Object.FindObjectsOfType<UnitController>().Any(u => u.Mechanic.Masks.ActiveMasks().Contains(stun)), 3);

            Assert.DoesNotContain(stun, Hero.Mechanic.Masks.ActiveMasks());
        }

        [Fact]
        public void EachActionTheContentNamesIsAClassThatTheActionControllerRegisters()
        {
            // The content files copied beside the test assembly, under Resources/Content.
            string content = System.IO.Path.Combine(System.AppContext.BaseDirectory, "Resources", "Content");
            // Every value of an actionScriptType key, in any json file below that folder, taken
            // once each.
            var names = System.IO.Directory.GetFiles(content, "*.json", System.IO.SearchOption.AllDirectories)
                .SelectMany(f => System.Text.RegularExpressions.Regex.Matches(System.IO.File.ReadAllText(f), "\"actionScriptType\": \"([^\"]+)\"").Select(m => m.Groups[1].Value))
                .Distinct().ToList();
            var controller = new GameObject("actions").AddComponent<ActionController>();

            Assert.NotEmpty(names);
            Assert.All(names, name =>
            {
                // Each name is registered under the Item event, and the last entry there must be a
                // non-null action built from it.
                controller.RegisterAction(new ActionType { actionEvent = ActionEvent.Item, actionScriptType = name });
                Assert.NotNull(controller.ActionsByEvent[ActionEvent.Item].Last());
            });
        }

        [Fact]
        public void EachSkillGradeUpToTheLastIsBoughtForItsOwnPrice()
        {
            SkipTutorial();
            Play("level_world1_1");
            // Buys grade after grade until GetNextSkill returns null.
            for (SkillAsset next = Level.GetNextSkill(SkillSlot.Base); next != null; next = Level.GetNextSkill(SkillSlot.Base))
            {
                // One skillpoint command per unit of the grade's price.
                for (int i = 0; i < next.price; i++)
                    Singleton<Telravo.RuntimeConsole.ConsoleController>.Instance2.Execute("skillpoint");
                // The points before the purchase: with 5 points and a price of 2, 3 must remain
                // afterwards.
                int points = Level.PendingLevel.GetValue();
                Hud.SkillShopButton();
                Frames(2);
                // The Base slot's container's button buys the next grade.
                Object.FindObjectOfType<SkillUpdateGUIController>().GetComponentsInChildren<SkillUpdateContainerController>().First(c => c.SkillKey == SkillSlot.Base).UseButton();
                Frames(2);

                Assert.Equal(next, Level.GetSkillForSlot(SkillSlot.Base));
                Assert.Equal(points - next.price, Level.PendingLevel.GetValue());
            }
        }

        [Fact]
        public void AShieldUpgradedShowsItsNextGradeAndTheWeaponUpgradeScreenStillOpens()
        {
            SkipTutorial();
            WeaponLevelUp iron = Progress.FindWeapon(Resources.Load<WeaponAsset>("Content/Weapons/IronShield"));
            // Enough cards and souls for the upgrade.
            iron.AddCardsAndRefresh(10);
            Progress.GainSouls(1000);
            string shown = Printed(() =>
            {
                // Two passes. The first upgrades the shield and closes the result window with its
                // secondary button. The second walks through the same screens again without
                // closing a result window.
                for (int open = 0; open < 2; open++)
                {
                    Singleton<Loader>.Instance2.LoadSceneNotAsync(GameConfig.WeaponSceneName, true);
                    Frames(3);
                    Object.FindObjectsOfType<WeaponTreesContainerController>().Single(c => c.Selected.id == "weapon_tree_swords").ActionButton.onClick.Invoke();
                    Frames(3);
                    Object.FindObjectsOfType<WeaponUpdateContainerGUIController>().First(c => Progress.FindWeapon(c.SelectedWeapon) == iron).SelectButton();
                    Object.FindObjectOfType<WeaponUpdateGUIController>().ActionButton.onClick.Invoke();
                    Frames(1);
                    if (open == 0)
                        Object.FindObjectOfType<CompleteUpdateAssetComtroller>().SecondaryButton.onClick.Invoke();
                    Frames(3);
                }
            });

            Assert.DoesNotContain("Exception", shown);
            // After one upgrade the grade is 1, and the linked weapon's grade is shield_iron_2.
            Assert.Equal(1, iron.CurrentGrade);
            Assert.Equal("shield_iron_2", Data.GetWeaponGradeOf((WeaponAsset)iron.GetLinkedAsset()).id);
        }

        [Fact]
        public void EachRuneTheConsoleDropsIsCollectedAndEachRunewordUsesItsItemWithoutError()
        {
            SkipTutorial();
            Play("level_world1_1");
            var runes = Object.FindObjectOfType<RunaGUIController>();
            string shown = Printed(() =>
            {
                // Each code the console's drop command takes, dropped in turn.
                foreach (string color in new[] { "d", "fi", "ic", "li", "ma", "di", "na", "de", "me" })
                {
                    Singleton<Telravo.RuntimeConsole.ConsoleController>.Instance2.Execute("drop " + color);
                    Frames(40);
                    int used = Level.LevelItems.Count;
                    // Clearing the first slot must add one level item for each dropped rune.
                    runes.ClearFirstButton.onClick.Invoke();
                    Frames(5);
                    Assert.Equal(used + 1, Level.LevelItems.Count);
                }
                foreach (RunaComboAsset word in Data.GetGamesAsset().runasCombo)
                {
                    // Feeding the word's left and right colours through OnRunaChanged must open
                    // the combo panel; the word's id names any failure.
                    Level.OnRunaChanged.Invoke(Data.GetGamesAsset().runas.First(r => r.color == word.colorLeft));
                    Level.OnRunaChanged.Invoke(Data.GetGamesAsset().runas.First(r => r.color == word.colorRight));
                    Assert.True(runes.ComboPanel.activeSelf, word.id);
                    runes.ComboButton.onClick.Invoke();
                    // 60 frames let each runeword's item act before the next one.
                    Frames(60);
                }
            });

            Assert.DoesNotContain("Exception", shown);
            // Neither an exception nor an error line may appear in the printed output.
            Assert.DoesNotContain("error", shown);
        }

        [Fact]
        public void AUnitDropsTheItemsItsContentHoldsAndADropTappedRunsItsItemsAction()
        {
            SkipTutorial();
            Play("level_world1_1");
            HeroMechanic hero = (HeroMechanic)Hero.Mechanic;
            System.Func<UnitController, bool> drops = u => u.name.StartsWith("Orc") && u.Mechanic.Health > 0; // its content: a health drop, a diamond at its death
            Until(() => Object.FindObjectsOfType<UnitController>().Any(drops), 30);
            UnitController unit = Object.FindObjectsOfType<UnitController>().First(drops);
            // The hero is hurt by 100 so the health drop's heal can show.
            hero.SetDamage(new DamageInfo2 { Power = 100f });
            float health = hero.Health;
            int diamonds = Progress.GetPointsAvailable();

            // 10000 damage kills the orc at once, so its drops appear.
            unit.Mechanic.SetDamage(new DamageInfo2 { Power = 10000f });
            Until(() => Object.FindObjectOfType<ItemDropGUIController>() != null, 2);
            Frames(15); // a drop answers taps after 0.4 s
            foreach (ItemDropGUIController drop in Object.FindObjectsOfType<ItemDropGUIController>())
                drop.Use();
            Frames(2);

            // Using the drops adds the health drop to the level's items and heals the hero.
            Assert.Contains(Level.LevelItems, item => item.id == "item_drop_health");
            Assert.True(hero.Health > health);
            Assert.Equal(diamonds, Progress.GetPointsAvailable());
            Assert.Equal(1, Level.PendingLevelUps); // the level gives its diamonds at its end
        }

        [Fact]
        public void TheVeteranAchievementsRewardsOpenTheUltraSkillSlotAndTheSecondItemSlot()
        {
            SkipTutorial();
            HeroGUIController hero = OpenHero();
            Assert.False(hero.SkillThreeButton.interactable);
            Assert.False(hero.ItemShopButton.interactable);
            hero.BackButton.onClick.Invoke();
            Frames(2);

            // Every reward of the two kinds, from every mission of every achievement, is applied
            // without playing.
            foreach (RewardAsset reward in Progress.Achievements.SelectMany(a => a.GetAllMissions()).SelectMany(m => ((MissionAsset)m.GetLinkedAsset()).rewards)
                .Where(r => r.type == RewardKind.IPCEGAKEHOM || r.type == RewardKind.secondSlot))
                Progress.ApplyReward(reward, true);

            // The Hero scene is opened again so its buttons read the new state.
            hero = OpenHero();
            Assert.True(hero.SkillThreeButton.interactable);
            Assert.True(hero.ItemShopButton.interactable);
        }

        [Fact]
        public void TheTrollsSkillNearTheHeroShowsItsHintThenTheHintOfItsMask()
        {
            SkipTutorial();
            Play("level_01_05");
            // The hint's text in the current language, looked up from the content's tag.
            string trog = LocalizationManager.GetTextByTag(Resources.Load<ContentAsset>("Content/Contents/TrogHint").text_tag, false), shown = null;
            // Up to three content windows are tapped, each awaited for up to 90 s, stopping at the
            // troll's.
            for (int i = 0; i < 3 && shown != trog; i++)
            {
                Until(() => Object.FindObjectOfType<AutomaticTutorialLauout>() != null, 90);
                shown = TapContentPopup();
            }

            Assert.Equal(trog, shown);
            // After the troll's window, a hint window with non-empty text must follow within 1 s.
            Until(() => Object.FindObjectOfType<HintGUI>() != null, 1);
            Frames(1);
            Assert.False(string.IsNullOrEmpty(Object.FindObjectOfType<HintGUI>().hintText.text));
        }
    }
}
