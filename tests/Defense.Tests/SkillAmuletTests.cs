/*
 * Checks hero loadout choices in the Hero and Skill scenes: skill trees picked for the first and
 * middle slots, and an amulet equipped in a slot whose charges come back on a timer. Rewards are
 * applied directly to open locked slots, buttons are invoked as a player would, and Restart
 * confirms that every choice is saved.
 */
using System;
using System.Linq;
using Defense.Core.Assets;
using Defense.GUI;
using Defense.Host;
using Defense.LevelUp;
using Telravo;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

namespace Defense.Tests
{
    public class SkillAmuletTests : GameTest
    {
        [Fact]
        public void ASkillTreeChosenForTheHerosFirstSlotIsKept()
        {
            OpenHero().SkillOneButton.onClick.Invoke();
            Frames(3);
            Assert.Equal("Skill", SceneManager.GetActiveScene().name);
            Assert.Equal("skill_tree_knight_base", Data.BaseSkillTree.id);

            // Single throws unless exactly one container shows the fire tree; choosing it returns
            // to the Hero scene.
            Object.FindObjectsOfType<SkillTreeGUIContainerController>().Single(c => c.Selected.id == "skill_tree_knight_fire").SelectButton();
            Frames(3);

            Assert.Equal("Hero", SceneManager.GetActiveScene().name);
            Assert.Equal("skill_tree_knight_fire", Data.BaseSkillTree.id);
            Restart();
            Assert.Equal("skill_tree_knight_fire", Data.BaseSkillTree.id);
            // The middle slot keeps its default tree when only the first slot is changed.
            Assert.Equal("skill_tree_knight_middle", Data.MiddleSkillTree.id);
        }

        [Fact]
        public void AMiddleSlotSkillChosenAfterItsRewardIsCastInALevel()
        {
            // the Veteran achievement's step that opens the middle slot
            Progress.ApplyReward(Progress.Achievements.SelectMany(a => a.GetAllMissions()).SelectMany(m => ((MissionAsset)m.GetLinkedAsset()).rewards)
                .Single(r => r.type == RewardKind.IPCEGAKEHOM && r.slot == SkillSlot.Middle), true);
            // Before this, the middle slot is opened by applying the one achievement reward that
            // unlocks it; Single fails if none or several match.
            OpenHero().SkillTwoButton.OnPointerClick(null);
            Frames(3);
            Object.FindObjectsOfType<SkillTreeGUIContainerController>().Single(c => c.Selected.id == "skill_tree_knight_berserker").SelectButton();
            Frames(3);
            Play("level_world1_1");
            // The mana console command fills mana so the secondary skill can be cast at once.
            Game.Input("mana");
            Frames(1);

            // Printed captures the host output while the skill is used and 60 frames run, so the
            // rage sound being played is the proof of the cast.
            string shown = Printed(() => { Object.FindObjectOfType<LevelGameGUIController>().SecondarySkillButton.UseButton.OnPointerClick(null); Frames(60); });

            Assert.Contains("[audio] play rage", shown);
        }

        [Fact]
        public void AnAmuletEquippedInASlotRechargesOnlyWhenItsTimeIsOver()
        {
            // The tutorial's reward that opens the first amulet slot.
            Progress.ApplyReward(Resources.Load<RewardAsset>("Content/Rewards/AmuletSlot1"), false);
            OpenHero();
            // The slot is picked by its object name; the shop first shows the amulet of power
            // before the life amulet is selected.
            Object.FindObjectsOfType<AmuletSlotController>().Single(slot => slot.name == "Amulet0").OnPointerClick(null);
            Frames(3);
            var shop = Object.FindObjectOfType<AmuletShopGUIController>();
            Assert.Equal("Amulet of power", shop.AmuletNameText.text);

            Object.FindObjectsOfType<AmuletContainerGUIController>().Single(c => c.name == "amulet_life").SelectButton();
            Assert.Equal("Amulet of life", shop.AmuletNameText.text);
            Assert.True(shop.UpgradeButton.interactable);
            // Upgrading equips the selected amulet and returns to the Hero scene, so the catalog
            // then holds exactly one boost.
            shop.UpgradeButton.onClick.Invoke();
            Frames(3);
            Assert.Equal("Hero", SceneManager.GetActiveScene().name);
            AmuletLevelUp life = Progress.GetBoostsFromCatalog().Single();
            Assert.Equal("amulet_life", life.GetLinkedAsset().id);

            // A level's start spends a charge of each equipped amulet; the charge comes back on its timer.
            Progress.RefreshActiveBoosts();
            // Starting a level spends one charge, leaving the count at 2; the spent charge's timer
            // starts at more than 890 s.
            Assert.Equal(2, life.CountIncomplete());
            AmuletLevelUpTimer charge = life.GetFastestSlot();
            Assert.True(charge.GetTimeLeft() > TimeSpan.FromSeconds(890));
            // The timer is cut to 0.3 s so the test can wait it out; one frame later the charge is
            // still not back.
            charge.StartTimer(TimeSpan.FromSeconds(0.3));
            Frames(1);
            Assert.Equal(2, life.CountIncomplete());

            // After 400 ms and 40 frames, the timer is over and the count rises from 2 to 3; the
            // amulet stays in slot 0 after a restart.
            System.Threading.Thread.Sleep(400);
            Frames(40);
            Assert.Equal(3, life.CountIncomplete());
            Restart();
            Assert.Equal("amulet_life", Data.GetAmulet(0).id);
        }
    }
}
