/*
 * Checks weapon tree choice and weapon upgrades through the menu scenes, then the staff's bolts in
 * play. Open loads a scene synchronously and runs three frames so its controllers exist before
 * they are looked up. Tests grant cards and souls through LevelUpManager, click buttons directly,
 * and assert grade, card count, points and texts. Some call Restart to check that a choice or an
 * upgrade persists.
 */
using System.Linq;
using Defense.Core.Assets;
using Defense.GUI;
using Defense.Host;
using Defense.LevelUp;
using Telravo;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Defense.Tests
{
    public class WeaponTests : GameTest
    {
        private static void Open(string scene)
        {
            // Three frames after the synchronous load let the scene's objects start before the
            // caller searches for them.
            Singleton<Loader>.Instance2.LoadSceneNotAsync(scene, true);
            Frames(3);
        }

        [Fact]
        public void AChosenWeaponTreeIsSelectedAndStays()
        {
            // Swords is the tree selected before any choice; selecting staves and running one
            // frame must return to the lobby with staves selected, still so after Restart.
            Assert.Equal("weapon_tree_swords", Singleton<AssetDataBaseManager>.Instance2.GetWeaponTree().id);
            Open(GameConfig.WeaponSceneName);
            WeaponTreesContainerController staves = Object.FindObjectsOfType<WeaponTreesContainerController>().Single(c => c.Selected.id == "weapon_tree_staves");

            staves.SelectButton();
            EngineLoop.Frame();

            Assert.Equal(SceneNames.LobbyScene, SceneManager.GetActiveScene().name);
            Assert.Equal("weapon_tree_staves", Singleton<AssetDataBaseManager>.Instance2.GetWeaponTree().id);
            Restart();
            Assert.Equal("weapon_tree_staves", Singleton<AssetDataBaseManager>.Instance2.GetWeaponTree().id);
        }

        [Fact]
        public void TheUpgradeButtonHidesForAWeaponAtItsLastGradeAndShowsAgainForTheNextWeaponChosen()
        {
            var progress = Singleton<LevelUpManager>.Instance2;
            WeaponLevelUp sword = progress.Weapons.Single(w => w.GetLinkedAsset().id == "weapon_sword");
            // Fourteen cards and 470 souls pay for three upgrades, bringing the sword to grade 3,
            // which the test treats as its last grade.
            sword.AddCardsAndRefresh(14);
            progress.GainSouls(470);
            for (int grade = 0; grade < 3; grade++)
                sword.TryUpgradeCurrent();
            Open(GameConfig.WeaponSceneName);
            Object.FindObjectsOfType<WeaponTreesContainerController>().Single(c => c.Selected.id == "weapon_tree_swords").ActionButton.OnPointerClick(null);
            Frames(3);
            var window = Object.FindObjectOfType<WeaponUpdateGUIController>();
            var weapons = Object.FindObjectsOfType<WeaponUpdateContainerGUIController>();

            // Selecting the sword hides the upgrade button; selecting any other weapon must show
            // it again.
            weapons.First(c => progress.FindWeapon(c.SelectedWeapon) == sword).SelectButton();
            Assert.Equal(3, sword.CurrentGrade);
            Assert.False(window.ActionButton.gameObject.activeSelf);
            weapons.First(c => progress.FindWeapon(c.SelectedWeapon) != sword).SelectButton();
            Assert.True(window.ActionButton.gameObject.activeSelf);
        }

        [Fact]
        public void AWeaponUpgradeRaisesItsLevelAndSpendsItsCardsOnlyWhenThereAreEnough()
        {
            var progress = Singleton<LevelUpManager>.Instance2;
            WeaponLevelUp sword = progress.Weapons.Single(w => w.GetLinkedAsset().id == "weapon_sword");
            // One card and 60 souls: the popup shows "1/2" cards and a disabled button, and
            // pressing it leaves grade 0, one card and 60 points.
            sword.AddCardsAndRefresh(1);
            progress.GainSouls(60);
            Open(GameConfig.WeaponSceneName);
            Object.FindObjectsOfType<WeaponTreesContainerController>().Single(c => c.Selected.id == "weapon_tree_swords").ActionButton.onClick.Invoke();
            Frames(3);
            Object.FindObjectOfType<WeaponUpdateGUIController>().ActionButton.onClick.Invoke();
            EngineLoop.Frame();

            var popup = Object.FindObjectOfType<CompleteUpdateAssetComtroller>();
            Assert.Equal("1/2", popup.TitleText.text);
            Assert.False(popup.SecondaryButton.interactable);
            popup.SecondaryButton.onClick.Invoke();
            Assert.Equal((0, 1, 60), (sword.CurrentGrade, sword.CardCount, progress.GetRelicPoints()));

            // A second card makes the upgrade affordable; after 90 frames the main menu offers the
            // sword through AssetUpdateController.
            sword.AddCardsAndRefresh(1);
            Open(GameConfig.MainMenuSceneName);
            for (int i = 0; i < 90; i++)
                EngineLoop.Frame();
            var available = Object.FindObjectOfType<AssetUpdateController>();
            Assert.Equal("Sword", available.descriptionText.text);
            available.actionButton.onClick.Invoke();
            Frames(3);
            Object.FindObjectOfType<WeaponUpdateGUIController>().ActionButton.onClick.Invoke();
            EngineLoop.Frame();
            popup = Object.FindObjectOfType<CompleteUpdateAssetComtroller>();
            Assert.Equal("Great sword", popup.RightCard.NameText.text);
            popup.SecondaryButton.onClick.Invoke();
            Frames(3);

            // The upgrade spends both cards and 50 points (60 - 50 = 10), reaching grade 1, which
            // Restart must keep.
            Assert.Equal((1, 0, 10), (sword.CurrentGrade, sword.CardCount, progress.GetRelicPoints()));
            Assert.Equal("Great sword", Object.FindObjectOfType<WeaponUpdateGUIController>().NameText.text);
            Object.FindObjectOfType<WeaponUpdateGUIController>().CloseButton();
            Frames(3);
            Assert.Equal(GameConfig.MainMenuSceneName, SceneManager.GetActiveScene().name);
            Restart();
            Assert.Equal(1, Singleton<LevelUpManager>.Instance2.FindWeapon(sword.GetLinkedAsset() as WeaponAsset).CurrentGrade);
        }

        [Fact]
        public void TheStavesTreesStaffShootsItsBoltsAtTheUnitsItFaces()
        {
            Data.SelectWeaponTree(Data.GetGamesAsset().weaponTree[1]);
            Play("level_world1_1");
            // weaponTree[1] is the staves tree, whose main weapon is the staff; tapping for up to
            // 40 s must produce a shell_magic_bolt.
            Assert.Equal("weapon_staff", Hero.Mechanic.MainWeapon.id);

            // the wand's shot (the "shell" event of its attack) throws its bolt at the units
            UntilTapping(() => Object.FindObjectsOfType<Defense.LevelGame.ShellController>().Any(s => s.Mechanic.GetAsset4().id == "shell_magic_bolt"), 40);
        }

        [Fact]
        public void AUnitMeetsAHeroHeldAtHisRightLimitInFrontOfHimWhereHisBoltsFly()
        {
            Data.SelectWeaponTree(Data.GetGamesAsset().weaponTree[1]);
            Play("level_world2_1");
            // The touch controller is disabled so that only the OnTouchMoveLeft calls at the
            // screen's right pixel edge move the hero.
            Game.Input("god");

            // as the play-through moves him: the hero walks to the screen's right edge, on to his right limit (the last enemy tower)
            Object.FindObjectOfType<Defense.LevelGame.LevelTouchController>().enabled = false;
            var edge = new Vector2(Camera.main.pixelWidth, 0f);
            Defense.LevelGame.UnitController attacker = null;
            UntilTapping(() =>
            {
                Hero.OnTouchMoveLeft(edge);
                // The hero counts as held at his limit once his x equals FxAnchor's; only then is
                // a unit in LevelValidationRules taken as his attacker.
                if (Hero.transform.position.x != Level.FxAnchor.position.x)
                    return false;
                attacker = Object.FindObjectsOfType<Defense.LevelGame.UnitController>().FirstOrDefault(u =>
                    u.GetCurrentConditionType() == typeof(Defense.LevelGame.LevelValidationRules));
                return attacker != null;
            }, 200);

            // the unit that attacks him there stands in front of him, not behind him, where the staff's bolts would never reach it
            Assert.True(attacker.transform.position.x > Hero.transform.position.x, attacker.transform.position.x + " <= " + Hero.transform.position.x);
        }
    }
}
