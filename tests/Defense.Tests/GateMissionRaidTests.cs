using System;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using Defense.Core.Assets;
using Defense.GUI;
using Defense.Host;
using Defense.LevelUp;
using Telravo;
using Xunit;
using Object = UnityEngine.Object;

namespace Defense.Tests
{
    public class GateMissionRaidTests : GameTest, IDisposable
    {
        // a server clock on this machine, made before the game starts: a gate's building needs the synchronized time
        private readonly UdpClient clock = TalentTests.ServerClock();
        private readonly string server = Environment.GetEnvironmentVariable(SNTPController.ServerSetting);

        public GateMissionRaidTests()
        {
            Environment.SetEnvironmentVariable(SNTPController.ServerSetting, null);
        }

        /// <summary>The developer menu's snapshot (world one won, 500 diamonds), as its button applies it; the MainMenu opens again over it.</summary>
        private static void FirstWorldDone()
        {
            Object.FindObjectOfType<Defense.GUI.Developer.PathButton>().OnPointerClick(null);
            Frames(3);
        }

        [Fact]
        public void AGateBuiltToItsEndShowsItsCompletionWindowAndClosesItsInfo()
        {
            FirstWorldDone();
            RunUntil(() => Singleton<SNTPController>.Instance2.IsSynchronized);
            Thread.Sleep(1100);
            Frames(40);
            Game.Input("click LevelNodeController@level_gate1_1.OnPointerClick");
            Frames(3);
            Game.Input("click GateInfoGUI.ConfirmButton");
            Frames(2);
            GateTimerObject gate = Progress.Buffs[0];
            Assert.True(gate.IsInProgress());

            gate.StartTimer(TimeSpan.FromSeconds(0.2));
            RunUntil(() => Object.FindObjectOfType<GateComplectionGUI>() != null);

            Assert.Equal("Build the gate to open two bonus levels.", Object.FindObjectOfType<GateComplectionGUI>().DescriptionText.text);
            Assert.Null(Object.FindObjectOfType<GateInfoGUI>());
            Assert.True(Progress.GetLevelByAssetId("level_gate1_1").IsGateOpenDefault(false));
        }

        [Fact]
        public void AMissionThatFillsASlotOpensItsBriefing()
        {
            Progress.ApplyReward(UnityEngine.Resources.Load<RewardAsset>("Content/Rewards/MissionSlot1"), true);
            Frames(2);

            MissionAvalible briefing = Assert.Single(Object.FindObjectsOfType<MissionAvalible>());
            Assert.Equal("First victories", briefing.TitleText.text);
            Assert.Equal("0/2", briefing.ConditionText.text);
            briefing.ConfirmButton.onClick.Invoke();
            Frames(2);
            Assert.Null(Object.FindObjectOfType<MissionAvalible>());
        }

        [Fact]
        public void TheRaidIsGeneratedFromTheMetUnitsAndItsWinOpensTheCardReward()
        {
            FirstWorldDone();
            Play("level_world1_1");
            Singleton<Loader>.Instance2.LoadSceneNotAsync(GameConfig.MainMenuSceneName, true);
            Frames(3);
            Progress.ApplyReward(UnityEngine.Resources.Load<RewardAsset>("Content/Rewards/RaidEvent"), true);
            Environment.SetEnvironmentVariable(SNTPController.ServerSetting, server);
            Restart();
            Environment.SetEnvironmentVariable(SNTPController.ServerSetting, null);
            Assert.Equal(new[] { "unit_goblin", "unit_orc", "unit_goblin_archer", "unit_troll", "unit_tutorial_troll" }, Progress.Profile.UnitCollection);
            Game.Input("click EventNode.ClaimButton");
            Frames(2);
            Game.Input("click EventGUIController.OkButton");
            Frames(3);
            Game.Input("click HeroGUIController.PlayButton");
            Until(() => Hero != null && Hero.Mechanic != null && Level != null && Level.LevelAsset != null, 10);
            Assert.True(Level.IsLevelRunning);
            Assert.Equal(Progress.Profile.WaveCount, Level.LevelAsset.waves.Count);
            // the HUD shows an indicator per wave, lit as each wave is won
            WavesRadeIndicators indicators = Object.FindObjectOfType<WavesRadeIndicators>();
            Assert.Equal(Progress.Profile.WaveCount, indicators.GetComponentsInChildren<UnityEngine.UI.Image>().Length);
            // the hero holds (the console's god mode) while the raid's waves come and are beaten one by one
            Game.Input("god");
            UntilTapping(() => Object.FindObjectOfType<ResolveLevelGUIController>() != null, 400);
            Assert.Equal(Progress.Profile.WaveCount, Progress.Profile.WavesProgress);
            Frames(40);
            Assert.All(indicators.GetComponentsInChildren<UnityEngine.UI.Image>(), wave => Assert.Same(indicators.ActiveSprite, wave.sprite));

            Object.FindObjectOfType<ResolveLevelGUIController>().OnMapBtn();
            Frames(3);
            RunUntil(() => Object.FindObjectOfType<CardRewardGUI>() != null);
            CardRewardGUI cards = Object.FindObjectOfType<CardRewardGUI>();
            Frames(2);
            Assert.Equal(Progress.Profile.WaveCount, cards.CardParent.childCount);
            cards.ConfirmButton.onClick.Invoke();

            // the raid won: its window offers to skip the wait for diamonds, which starts the next raid
            Game.Input("click EventNode.ClaimButton");
            Frames(2);
            Assert.True(Object.FindObjectOfType<EventGUIController>().GemButton.gameObject.activeSelf);
            RunUntil(() => Singleton<SNTPController>.Instance2.IsSynchronized);
            Game.Input("click DiamondButton.OnPointerClick");
            Assert.Equal("Spend diamonds?", TapContentPopup());
            Frames(2);
            Assert.Equal(0, Progress.Profile.WavesProgress);
            Assert.True(Object.FindObjectOfType<EventGUIController>().OkButton.gameObject.activeSelf);
        }

        [Fact]
        public void ARaidWaveSpreadsItsUnitsEvenlyOverTheWholeWave()
        {
            // the raid's generator with its noise off: each unit comes at its share of the wave, the last near its end
            var generator = Object.Instantiate(UnityEngine.Resources.Load<LevelGeneratorAsset>("Content/Generators/Raid"));
            generator.noiseScaler = 0;
            Progress.Profile.UnitCollection.AddRange(new[] { "unit_goblin", "unit_orc", "unit_goblin_archer" });
            var wave = new Defense.Generator.LevelWaveGenerator(generator, new Random(1), 20);
            wave.Generate();

            var units = wave.BuildWaveFromUnits().timelineGrafs;
            Assert.NotEqual(0, 100 % units.Count);
            for (int i = 0; i < units.Count; i++)
                Assert.Equal(100f * i / units.Count, units[i].position, 3);
        }

        [Fact]
        public void TheVeteransFirstStepNeedsTheFourLevelsWonItsMissionSays()
        {
            MissionLevelUp firstStep = Progress.Achievements.Single(a => a.GetLinkedAsset().id == "achiv_veteran").GetAllMissions()[0];
            foreach (string level in new[] { "level_world1_1", "level_gate1_1", "level_gate1_2", "level_world1_1" })
            {
                // the console's levelresolve3 ends the level won with three stars; the win screen's button goes back to the map
                Play(level);
                Resolve().OnMapBtn();
                // the MainMenu hands the level's tokens on a second after it opens
                Frames(40);
            }

            // a level won again with no more stars is not one more level completed
            Assert.Equal(3, firstStep.GetAmount());
            Assert.False(firstStep.IsCompleted(false));
        }

        [Fact]
        public void TheMapsKeyNodeShowsWhenItsTimerEndsAndGivesItsDiamonds()
        {
            Progress.Gems.AssignAssetIdFifth("key_free");
            Progress.Gems.StartTimer(TimeSpan.FromSeconds(0.2));
            RunUntil(() => Object.FindObjectOfType<KeyNode>() != null);
            int before = Progress.GetPointsAvailable();

            Object.FindObjectOfType<KeyNode>().OnPointerClick(null);

            Assert.Equal(before + 5, Progress.GetPointsAvailable());
        }

        public new void Dispose()
        {
            clock.Dispose();
            base.Dispose();
        }
    }
}
