/*
 * Covers saved progress from a first start: the progress entries created for the content, reading
 * them back after a restart, timed objects, token delivery to achievements and missions, and fired
 * triggers. Restart reloads the game so that each check after it reads back what the previous
 * start saved.
 */
using System;
using System.Linq;
using Defense.Core.Assets;
using Defense.LevelUp;
using Telravo;
using UnityEngine;
using Xunit;

namespace Defense.Tests
{
    public class ProgressTests : GameTest
    {
        /// <summary>
        /// A first start, so the tutorial trigger is still pending and no progress is saved yet.
        /// </summary>
        protected override bool TutorialDone { get { return false; } }

        private static GamesAsset Games { get { return Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset(); } }

        [Fact]
        public void TheFirstStartCreatesTheProgressOfTheContentAndASecondStartReadsItBack()
        {
            // Counts each world's levels plus every level behind each level's gates, then adds
            // one; for example, three levels with one two-level gate give 3 + 2 + 1 = 6.
            int levels = Games.worlds.Sum(w => w.levels.Count + w.levels.Sum(l => l.gates.Sum(g => g.levels.Count))) + 1;
            Assert.Equal(levels, Progress.LevelProgresses.Count);
            Assert.True(Progress.Catalog.NoFirstFlag);
            int items = Progress.Upgrades2[0].GetCountOrZero1();
            Progress.LevelProgresses[0].SetStarsAndReportGainSync(3);

            Restart();

            Assert.Equal(3, Progress.LevelProgresses[0].GetStars(false));
            Assert.Equal(items, Progress.Upgrades2[0].GetCountOrZero1());
        }

        [Fact]
        public void ATimedObjectIsReadyOnlyOnceItsTimeIsOver()
        {
            var chest = Progress.Relics;
            chest.StartTimer(TimeSpan.FromSeconds(0.3));
            Assert.False(chest.IsCompleted(false));
            Assert.True(chest.GetTimeLeft() > TimeSpan.Zero);

            // Sleeping 400 ms outlasts the 0.3 s timer by 100 ms; the frame lets the game update
            // the chest.
            System.Threading.Thread.Sleep(400);
            EngineLoop.Frame();

            Assert.Equal(TimeSpan.Zero, chest.GetTimeLeft());
            Assert.True(chest.IsCompleted(false));
        }

        [Fact]
        public void ATokenReachesTheAchievementThatWaitsForItAndNoMissionWhoseWorldIsClosed()
        {
            MissionLevelUp closedMission = Progress.Missions.First(m => ((MissionAsset)m.GetLinkedAsset()).condition.conditionEvent == TokenKind.LevelFinished);
            MissionLevelUp achievement = Progress.Achievements.Select(a => a.GetAllMissions()[0])
                .First(m => ((MissionAsset)m.GetLinkedAsset()).condition.conditionEvent == TokenKind.LevelFinished);
            Assert.False(closedMission.IsGateOpenByHandle(false));
            int before = achievement.GetAmount();

            // The token is only queued by PushToken; ProcessTokens delivers it, so the
            // achievement's first step gains exactly one while the mission in a closed world stays
            // at 0.
            Singleton<TokenManager>.Instance2.PushToken(TokenKind.LevelFinished, new IntToken(1));
            Singleton<TokenManager>.Instance2.ProcessTokens();

            Assert.Equal(before + 1, achievement.GetAmount());
            Assert.Equal(0, closedMission.GetAmount());
        }

        [Fact]
        public void AFiredTriggerStaysFiredAcrossARestart()
        {
            TriggerAsset tutorial = Games.level0Trigger;
            // Before the trigger fires, IsTriggered reports true and the tutorial hero is
            // selected.
            Assert.True(PlayerStateChecks.IsTriggered(tutorial));
            Assert.Same(Games.tutorial_hero, Singleton<AssetDataBaseManager>.Instance2.GetSelectedHero());

            PlayerStateChecks.FireTrigger(tutorial);
            Restart();

            // After firing and a restart, IsTriggered is false and the first regular hero replaces
            // the tutorial hero.
            Assert.False(PlayerStateChecks.IsTriggered(tutorial));
            Assert.Same(Games.heroes[0], Singleton<AssetDataBaseManager>.Instance2.GetSelectedHero());
        }
    }
}
