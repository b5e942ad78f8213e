/*
 * Tracks the player's progression entries (levels, items, missions, amulets, talents, weapons and
 * more) and applies rewards to them. ApplyReward is the central dispatcher. For each reward kind
 * it either finds the matching entry with a Find method and opens it with SetDatabaseAndRefresh,
 * flips a flag on Catalog, or credits a currency through AddGold, AddTokens or GainSouls. When
 * notify is true it also queues tokens on TokenManager or events on LevelUpEventManager. Lookups
 * scan lists exposed by properties such as Upgrades2, Missions, Boosts and Talents, matching
 * either by asset id string or by asset reference. Mission unlock rewards feed FillMissionSlots,
 * which opens further missions up to Catalog's count.
 */
using UnityEngine;
using System.Collections.Generic;
using Defense.Core;
using Defense.Core.Assets;
using System;
using UnityEngine.UI;
using Telravo;
using Telravo.Serialized;
using Telravo.LevelUp;
using Telravo.Soomla;

#pragma warning disable
namespace Defense.LevelUp
{
    public partial class LevelUpManager : Singleton<LevelUpManager>
    {
        /// <summary>
        /// HideInInspector only keeps this field out of the Unity Inspector. It stays public and
        /// writable from any code.
        /// </summary>
        [HideInInspector]
        public bool IsPreviewing;

        /// <summary>
        /// These three counters share the LevelUpConfig/int type. None of them is read or written
        /// in this part of the class.
        /// </summary>
        private LevelUpCounter<LevelUpConfig, int> talentPoints;
        private LevelUpCounter<LevelUpConfig, int> availablePoints;
        private LevelUpCounter<LevelUpConfig, int> amuletTable;
        private StorageManager storageManager;
        /// <summary>
        /// The per-category progress lists below back properties such as LevelProgresses and
        /// ChestProgressesProperty. Each Find method returns the first matching entry, so a
        /// duplicate asset in a list is never reached.
        /// </summary>
        private List<StarLevelUp> levelProgresses;
        private List<WorldLevelUp> skills;
        private List<TalentEntry> talentList;
        private List<MissionLevelUp> missionList;
        private List<WeaponLevelUp> ownedWeapons;
        private List<WeaponLevelUp> weaponCatalog;
        private List<ItemLevelUp> itemProgresses;
        private List<WeaponTreeSkillUpgrade> perkList;
        private List<GateTimerObject> buffs;
        private List<WeaponTreeLevelUp> upgrades;
        private List<SkillTreesLevelUpObject> perks;
        private List<AchievementLevelUp> achievementList;
        private List<ChestLevelUpObject> chestProgresses;
        private List<AmuletLevelUp> amuletProgresses;
        private List<RunaLevelUpObject> extraProgresses;
        private List<MultiMissionLevelUp> extraProgressList;
        private List<SingleMissionLevelUp> bonusProgresses;
        private WaveProgressTimerObject profile;
        private AssetTimerLevelUp config;
        private ChestTimerObject activeBundle;
        private LevelUpConfig catalog;
        private EventSettingTimerObject save;
        private ItemAdsTimerObject rerollTimer;
        private CardShopTimer rank;
        private LevelUpPanel contentTracker;
        private Trigger activeTrigger;
        private UnitLevelUp counter;
        private TimedLevelUp source;
        private List<AmuletLevelUp> activeBoosts;

        #region Property

        /// <summary>
        /// GetAvailableLevels and GetPreviousLevel rely on this list's order, because the previous
        /// level is taken by index.
        /// </summary>
        public List<StarLevelUp> LevelProgresses { get => levelProgresses; private set => levelProgresses = value; }

        public ItemAdsTimerObject RerollTimerProperty { get => rerollTimer; private set => rerollTimer = value; }

        public List<SingleMissionLevelUp> BonusProgressesProperty { get => bonusProgresses; private set => bonusProgresses = value; }

        public List<ChestLevelUpObject> ChestProgressesProperty { get => chestProgresses; private set => chestProgresses = value; }

        public LevelUpPanel ContentTrackerProperty { get => contentTracker; private set => contentTracker = value; }

        /// <summary>
        /// This returns the list reference itself, not a copy, so a caller that changes the list
        /// changes this manager's state.
        /// </summary>
        public List<ItemLevelUp> GetItemProgresses()
        {
            return itemProgresses;
        }

        private void SetLevelUpSource(TimedLevelUp value)
        {
            source = value;
        }

        #endregion

        #region Private

        /// <summary>
        /// Only CardUpgrade objects open the asset update window. Any other LevelUpObject,
        /// including null, is ignored because the is-check fails.
        /// </summary>
        private void ShowLevelUpCard(LevelUpObject levelUpObject)
        {
            if (levelUpObject is CardUpgrade)
            {
                Defense.GUI.GuiMessenger.ShowAssetUpdateWindow(levelUpObject as CardUpgrade);
            }
        }

        /// <summary>
        /// The as-cast yields null when the linked asset is not a ContentAsset, and then nothing is
        /// shown. When the cast succeeds, the sale window gets LevelUpEventManager's ForseEvent as
        /// its second argument.
        /// </summary>
        private void ShowContentCard(LevelUpObject lObj)
        {
            var featureContent = lObj.GetLinkedAsset() as ContentAsset;
            if (featureContent != null)
            {
                Defense.GUI.GuiMessenger.Sell(featureContent, Singleton<LevelUpEventManager>.Instance2.ForseEvent);
            }
        }

        /// <summary>
        /// A level counts as available when its gate is open under IsGateOpenDefault(false).
        /// GetAvailableLevels applies the same test inline.
        /// </summary>
        private static bool IsLevelAvailable(StarLevelUp entry)
        {
            return entry.IsGateOpenDefault(false);
        }

        private static bool IsItemLocked(ItemLevelUp entry)
        {
            // An item counts as locked when its strict gate check fails, or when GetCountOrZero5
            // exceeds 1. For example, an open item with count 2 still returns true, while an open
            // item with count 1 returns false.
            return !entry.IsGateOpenStrict(true) || entry.GetCountOrZero5() > 1;
        }

        #endregion

        #region Internal Functions

        /// <summary>
        /// The returned text comes entirely from LiteralDecryptor applied to the embedded bytes,
        /// with false as the second argument.
        /// </summary>
        internal string GetProtectedKey()
        {
            return LiteralDecryptor.Decrypt.DecryptLiteral(new byte[] { 164, 12, 110, 41, 130, 176, 245, 5, 187, 28, 160, 62, 12, 248, 140, 237, 156, 185, 177, 208, 21, 9, 162, 79, 117, 157, 169, 15, 220, 119, 63, 184, 9, 132, 196, 177, 224, 196, 173, 126, 68, 161, 40, 12, 113, 77, 254, 198, 15, 6, 23, 14, 136, 38, 226, 129, 105, 245, 49, 213, 89, 21, 61, 150, 223, 144, 249, 48, 174, 113, 91, 236, 154, 94, 188, 78, 228, 134, 220, 146, 1, 75, 156, 11, 208, 21, 67, 150, 99, 68, 96, 211, 168, 3, 9, 244, 171, 106, 65, 136, 18, 29, 66, 124, 131, 90, 107, 32, 233, 68, 57, 127, 124, 247, 7, 198, 6, 249, 88, 90, 47, 73, 63, 60, 157, 160, 160, 241 }, false);
        }

        /// <summary>
        /// This works like GetProtectedKey with a different embedded byte array.
        /// </summary>
        internal string GetProtectedText()
        {
            return LiteralDecryptor.Decrypt.DecryptLiteral(new byte[] { 126, 246, 180, 67, 227, 100, 195, 4, 196, 143, 124, 248, 50, 179, 78, 42, 212, 28, 65, 234, 49, 82, 203, 157, 252, 116, 4, 178, 239, 34, 196, 99, 94, 13, 63, 246, 67, 223, 124, 218, 29, 63, 128, 110, 147, 240, 223, 108, 185, 96, 79, 100, 105, 170, 234, 102, 156, 140, 173, 43, 183, 179, 183, 203, 130, 114, 164, 163, 224, 18, 110, 221, 180, 156, 21, 56, 232, 242, 50, 26, 134, 4, 223, 146, 235, 17, 255, 116, 240, 196, 165, 72, 98, 89, 211, 249, 238, 2, 154, 73, 254, 238, 126, 141, 122, 57, 88, 196, 50, 223, 159, 196, 161, 0, 206, 157, 95, 9, 148, 109, 255, 88, 187, 80, 40, 220, 97, 4 }, false);
        }

        internal bool HasNewItems()
        {
            // The result is true when any Upgrades2 entry is flagged AsNew. If none is,
            // CanShowRewardedAd decides the result.
            var result = Upgrades2.Find(entry => entry.AsNew) != null;
            return result || CanShowRewardedAd();
        }

        internal void ApplyWorldProgress()
        {
            // The delta stays 0 unless one branch matches. With GameCount 3 and a lost wave it is
            // -0.1; with GameCount 2 and a won wave it is +0.1; with GameCount 3 and a won wave it
            // stays 0.
            float radeEnergyDelta = 0f;
            // The first branch has priority. At GameCount exactly 2 the won/lost test alone picks
            // the sign, because the two branches overlap on that count.
            if (Profile.GameCount >= 2 && !Profile.IsWaveWon())
            {
                radeEnergyDelta = -0.1f;
            }
            else if (Profile.GameCount <= 2 && Profile.IsWaveWon())
            {
                radeEnergyDelta = 0.1f;
            }
            // The energy minimum is adjusted before Profile is reset. This also happens when the
            // delta is 0.
            Catalog.AdjustRadeEnergyMin(radeEnergyDelta);
            Profile.OnReset2();

            // This assumes GetLastAvalibleWorld's linked asset is a WorldAsset. Otherwise the cast
            // gives null and reading radeWaveCount throws.
            var value = (GetLastAvalibleWorld().GetLinkedAsset() as Core.Assets.WorldAsset).radeWaveCount;
            Profile.ResetForLevelFull(value, GetLastAvalibleLevel().GetLinkedAsset().id);
        }

        /// <summary>
        /// This dispatches on reward.type. Kinds that take an asset read element [0] of the
        /// matching reward list, so that list must hold at least one entry. A kind not listed in
        /// the switch does nothing. When notify is false, only state changes are applied and the
        /// token, event, reload and timer side effects are skipped.
        /// </summary>
        internal void ApplyReward(RewardAsset reward, bool notify)
        {
            switch (reward.type)
            {

                case RewardKind.FNHMFBNGEGF:
            reward.triggerReward.ForEach(
                      entry => {PlayerStateChecks.FireTriggerNow(entry);}
                    );
            break;
                case RewardKind.ADMNJIOFIOF:
                    reward.contentReward.ForEach(
                              entry => {Singleton<LevelUpEventManager>.Instance2.AddEventToStack(
                                  new LevelUpObject (entry), LevelUpEventKind.ADMNJIOFIOF);}
                            );
                    break;
                case RewardKind.KMHOIHACKLE:
                    // A null lookup result skips the reward silently. Otherwise a closed item is
                    // first opened, and then reward.count is added to it whether or not it was
                    // already open.
                    var pObj = FindItemProgress(reward.itemsReward[0]);
                    if (pObj != null)
                    {
                        if (!pObj.IsGateOpenDefault(false))
                        {
                            pObj.SetDatabaseAndRefresh(notify);
                        }
                        pObj.AddFirst(reward.count);
                    }
                    break;
                case RewardKind.CLIMGDKBJLI:
                    var rObj = FindRuna(reward.runasReward[0]);
                    if (rObj != null)
                    {
                        // Rune rewards always open the entry without notification, whatever notify
                        // says, and an already open rune gets nothing more.
                        if (!rObj.IsGateOpenDefault(false))
                        {
                            rObj.SetDatabaseAndRefresh(false);
                        }
                    }
                    break;
                case RewardKind.CJNANDCDMPA:
                    var ctObj = FindSkillTree(reward.skillTreeReward[0]);
                    if (ctObj != null)
                    {
                        // The skill tree entry is refreshed on every grant; there is no gate check
                        // here, unlike the item and rune cases.
                        ctObj.SetDatabaseAndRefresh(notify);
                    }
                    break;
                case RewardKind.AENPPELPIKL:
                    AddTokens(reward.count);
                    break;
                case RewardKind.CDKIAHOCHHM:
                    AddGold(reward.count);
                    break;
                case RewardKind.PBCMDLJIFOM:
                    var tObj = FindTalentEntry(reward.talentReward[0]);
                    if (tObj != null)
                    {
                        tObj.SetDatabaseAndRefresh(notify);
                        if (notify)
                        {
                            // The token carries the first category of the talent asset, so that
                            // category list must also be non-empty when notify is true.
                            Singleton<TokenManager>.Instance2.EnqueueToken(TokenKind.JNOBLFOJLCJ, new TalentToken(reward.talentReward[0], reward.talentReward[0].category[0], 0), false);
                        }
                    }
                    break;
                case RewardKind.AONEOCIANBP:
                    var wObj = FindWeapon(reward.weaponReward[0]);
                    if (wObj != null)
                    {
                        wObj.SetDatabaseAndRefresh(notify);
                        WeaponAsset weapon = wObj.GetLinkedAsset() as WeaponAsset;
                        // The weapon tree is looked up even when notify is false, although only
                        // the token below uses it.
                        WeaponTreeAsset wt = Singleton<AssetDataBaseManager>.Instance2.FindWeaponTree2(weapon);
                        if (notify)
                        {
                            Singleton<TokenManager>.Instance2.EnqueueToken(TokenKind.BLMDBAGAACA, new WeaponToken(weapon, wt, null, 0, 1), false);
                        }
                    }
                    break;
                case RewardKind.AHDIPFGJDJP:
                    var chObj = FindChestEntry(reward.chestReward[0]);
                    if (chObj != null)
                    {
                        chObj.SetDatabaseAndRefresh(notify);
                    }
                    break;
                case RewardKind.EOILBPLEMOG:
                    var wtObj = FindWeaponTree(reward.weaponTreeReward[0]);
                    if (wtObj != null)
                    {
                        wtObj.SetDatabaseAndRefresh(notify);
                        if (notify)
                        {
                            Singleton<TokenManager>.Instance2.EnqueueToken(TokenKind.FOFAJHCLIFP, new WeaponToken(null, wtObj.GetLinkedAsset() as WeaponTreeAsset, null, 0, 1), false);
                        }
                    }
                    break;
                case RewardKind.IPCEGAKEHOM:
                    Catalog.UnlockUltraSkillSlot(reward.slot);
                    break;
                case RewardKind.FMGLPHLEPEJ:
                    Catalog.EnableItemSlot2();
                    break;
                case RewardKind.NPALEJADGJI:
                    Catalog.UnlockEventRefresh();
                    if (notify)
                    {
                        // When notified, this unlock also reruns ApplyWorldProgress, which adjusts
                        // the energy minimum and resets Profile.
                        ApplyWorldProgress();
                    }
                    break;
                case RewardKind.ANGDFBDJCPC:
                    Catalog.UnlockRewardDiamondFinal();
                    if (notify)
                    {
                        ReloadAsset();
                        ReloadStateIfNeeded();
                    }
                    break;
                case RewardKind.CIPAHFCADMA:
                    Catalog.ShowInterstitialNow();
                    if (notify)
                    {
                        // Timer is reset and restarted with a zero span. CanUseRerollTimer tests
                        // this same Timer's completed state.
                        Timer.OnReset2();
                        Timer.StartTimer(TimeSpan.Zero);
                    }
                    break;
                case RewardKind.DKNIEFLGDEH:
                    Catalog.ActivateMapInterstitial();
                    break;
                case RewardKind.MAMBCBMDANL:
                    // This single kind both shows and hides the map banner; the reward's Disable
                    // flag picks the direction.
                    if (reward.Disable)
                        Catalog.HideMapBannerNow();
                    else
                        Catalog.ShowMapBannerNow();
                    break;
                case RewardKind.GHNAELJAKEG:
                    Catalog.UnlockSecondHeroSilently();
                    break;
                case RewardKind.BLCEEFCHLLD:
                    // The three mission rewards differ only in the argument passed to
                    // UnlockMission. Each one then calls FillMissionSlots to open missions up to
                    // the new limit.
                    Catalog.UnlockMission(1);
                    FillMissionSlots();
                    break;
                case RewardKind.LGHKBMICGDE:
                    Catalog.UnlockMission(2);
                    FillMissionSlots();
                    break;
                case RewardKind.CGDMEAKHEBF:
                    Catalog.UnlockMission(3);
                    FillMissionSlots();
                    break;
                case RewardKind.MJMGJHOLMJH:
                    // The amulet slot rewards map one-to-one onto SetAmuletSlotOn with arguments 1
                    // to 4.
                    Catalog.SetAmuletSlotOn(1);
                    break;
                case RewardKind.ENLIBJMBKMF:
                    Catalog.SetAmuletSlotOn(2);
                    break;
                case RewardKind.AKCKOPBGCLP:
                    Catalog.SetAmuletSlotOn(3);
                    break;
                case RewardKind.FPACADNKDAM:
                    Catalog.SetAmuletSlotOn(4);
                    break;
                case RewardKind.HKINPBNGHFE:
                    // This lookup goes through the singleton instance rather than this object, so
                    // it matches the current object only when this object is that instance.
                    var cObj = Singleton<LevelUpManager>.Instance2.FindAmuletProgress(reward.amuletReward[0]);
                    if (cObj != null)
                    {
                        cObj.SetDatabaseAndRefresh(notify);
                    }
                    break;
                case RewardKind.LIAIJCKODKH:
                    Catalog.EnableItemAds();
                    if (notify)
                    {
                        // The reroll timer is restarted only on a notified grant. Otherwise only
                        // the catalog flag changes.
                        RerollTimerProperty.OnReset2();
                        RerollTimerProperty.StartTimer();
                    }
                    break;
                case RewardKind.ELCAEECPBHN:
                    Catalog.UnlockDropDiamonds();
                    break;
                case RewardKind.MIJKHCHIIKC:
                    if (notify)
                    {
                        // A level of 0 is dropped inside QueueLevelUpEvent2, so a zero count
                        // queues nothing.
                        QueueLevelUpEvent2(reward.count);
                    }
                    break;
                case RewardKind.PBAPNKLJFIN:
                    Catalog.EnableCardShop();
                    break;
                case RewardKind.JLJBLBGJLNG:
                    // The offer starts only once: not while the Tier timer is running, and not
                    // after it has completed.
                    if (!Tier.IsCompletedOrSnapshot(false) && !Tier.IsStarted())
                    {
                        Tier.StartTimer();
                        Defense.GUI.GuiMessenger.ShowOfferGUI();
                    }
                    break;
                case RewardKind.FDLAGPLFKFI:
                    GainSouls(reward.count);
                    break;
            }
        }

        internal List<StarLevelUp> GetAvailableLevels()
        {
            // FindAll returns a new list in LevelProgresses order, holding only entries whose gate
            // is open.
            return LevelProgresses.FindAll(entry => entry.IsGateOpenDefault(false));
        }

        internal ItemLevelUp FindItemProgress(ItemAsset item)
        {
            // Entries are matched by comparing asset id strings, not asset references. Null is
            // returned when nothing matches.
            var result = Upgrades2.Find(entry => entry.GetScriptable().ReadAssetId() == item.ReadAssetId());
            return result;
        }

        internal GateTimerObject FindProfileEntry(string targetId)
        {
            var result = Buffs.Find(entry => entry.GetScriptable().ReadAssetId() == targetId);
            return result;
        }

        internal bool HasAvailableMission()
        {
            // A mission qualifies only when it is new, not completed and its gate is open; one
            // match is enough for true.
            return Missions.Find(
                       entry => entry.AsNew && !entry.IsCompletedOrSnapshot(false) && entry.IsGateOpenDefault(false)) != null;
        }

        internal void FillMissionSlots()
        {
            // The loop starts at the number of missions already available and runs up to
            // CountMissionsDone, which is evaluated on each pass. For example, with 1 available
            // and a limit of 3, it tries twice. A pass where FindFirstFreeSkill returns null opens
            // nothing and shows no window.
            var count = GetAvailableMissions().Count;
            for (int i = count; i < Catalog.CountMissionsDone(); i++)
            {
                MissionLevelUp engMission = FindFirstFreeSkill();
                if (engMission != null)
                {
                    engMission.SetDatabaseAndRefresh(true);
                    Defense.GUI.GuiMessenger.ShowMissionAvalible().SetAsset(engMission.GetLinkedAsset() as MissionAsset);
                }
            }
        }

        internal AmuletLevelUp FindAmuletProgress(AmuletAsset amulet)
        {
            var result = Boosts.Find(entry => entry.GetScriptable().ReadAssetId() == amulet.ReadAssetId());
            return result;
        }

        internal TalentEntry FindTalentProgress(string key)
        {
            var result = Talents.Find(entry => entry.GetScriptable().ReadAssetId() == key);
            return result;
        }

        internal void QueueLevelUpEvent2(int level)
        {
            // Only zero is filtered; any other value, including a negative one, queues a
            // DefenseUpgrade event.
            if (level == 0) return;
            Singleton<LevelUpEventManager>.Instance2.AddEventToStack(new DefenseUpgrade(level), LevelUpEventKind.ChoiceReady);
        }

        internal RunaLevelUpObject FindRuneProgress(RunaAsset runa)
        {
            // Runes, levels and missions are matched by asset reference equality. Items, profile
            // entries, amulets and talents are compared by id string.
            var result = Quests.Find(entry => entry.GetScriptable() == runa);
            return result;
        }

        internal StarLevelUp FindLevelProgress(LevelAsset level)
        {
            var result = LevelProgresses.Find(entry => entry.GetScriptable() == level);
            return result;
        }

        internal StarLevelUp GetPreviousLevel(StarLevelUp level)
        {
            // The search runs only over available levels, so a level whose gate is closed is not
            // found and comes back unchanged.
            var levels = GetAvailableLevels();

            var index = levels.IndexOf(level);

            if (index == -1) return level;

            var prevIndex = index - 1;

            // The first available level has no predecessor, so the level itself is returned. For
            // example, index 2 returns the entry at index 1, and index 0 returns the input.
            if (prevIndex >= 0)
                return levels[index - 1];
            else
                return level;
        }

        internal void AddGold(int count)
        {
            // Zero and negative amounts are ignored before any points, sound or token are
            // produced.
            if (count <= 0) return;

            var prevCount = GetPointsAvailable();

            // The call receives the running total rather than the increment. For example, 50
            // points available plus a count of 10 passes 60, while the queued token below carries
            // only the 10.
            AddTalentPoints(prevCount + count);
            Singleton<PlayerController>.Instance2.PlayAudioAsset(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().dTake, false);
            Singleton<TokenManager>.Instance2.EnqueueToken(TokenKind.DiamondsEarned, new IntToken(count), false);
        }

        internal bool CanUseRerollTimer()
        {
            // The result is true only when the interstitial flag is on and Timer has completed or
            // snapshotted; the CIPAHFCADMA reward restarts that timer.
            var result = Catalog.IsInterstitialOn() && Timer.IsCompletedOrSnapshot(false);
            return result;
        }

        internal MissionLevelUp FindMissionProgress(MissionAsset mission)
        {
            var result = Missions.Find(entry => entry.GetScriptable() == mission);
            return result;
        }

        internal bool HasUnopenedChest()
        {
            // The result is true if any chest entry passes IsMilestoneNew, or else when Relics
            // reports completed.
            return ChestProgressesProperty.Find(IsMilestoneNew) != null || Relics.IsCompletedOrSnapshot(false);
        }

        internal void AddTokens(int count)
        {
            // Like AddGold, this skips non-positive counts and passes the running total, here
            // GetAvailablePoints plus count, to AddSkillPoints. The token gets only the added
            // count.
            if (count <= 0) return;

            var prevCount = GetAvailablePoints();

            AddSkillPoints(prevCount + count);

            Singleton<TokenManager>.Instance2.EnqueueToken(TokenKind.OFDLKGBMGAI, new IntToken(count), false);
        }

        #endregion

    }
}
