/*
 * Tracks progress toward one mission's target and decides when the mission counts as complete.
 * Construction copies the mission's condition value into Level and builds reward objects from the
 * mission's reward assets, so Level becomes the upper clamp for progress. Each event method adds
 * an amount to conditionValue, clamps it, calls a save method and fires Changed. The evaluation
 * methods compare conditionValue with the mission asset's condition value, mark completion, and
 * pass this object to TokenManager.Instance2 depending on gate and completion state.
 */
namespace Defense.LevelUp
{
    using Telravo;
    using Telravo.LevelUp;
    using Telravo.Soomla;
    using UnityEngine;

    public class MissionLevelUp : LevelUpObject
    {
        /// <summary>
        /// Decrypted once during type initialization and handed to both base constructors, so every
        /// instance, whichever constructor built it, uses the same storage key.
        /// </summary>
        public static readonly string StorageKey = LiteralDecryptor.Decrypt.DecryptLiteral(new byte[]{107, 154, 251, 41, 231, 5, 236, 121, 173, 44, 240, 191, 84, 234, 27, 122, 80, 61, 215, 120, 144, 118, 228, 140, 98, 221, 206, 197, 90, 68, 40, 33, 129, 3, 161, 159, 47, 38, 166, 93, 52, 178, 5, 240, 47, 133, 119, 0, 1, 171, 37, 147, 180, 112, 98, 4, 242, 95, 113, 183, 5, 137, 91, 26, 202, 117, 127, 191, 134, 163, 60, 48, 78, 155, 220, 249, 136, 203, 146, 252, 55, 104, 54, 12, 118, 209, 241, 28, 216, 19, 25, 207, 162, 120, 241, 25, 85, 170, 2, 169, 109, 164, 78, 72, 251, 44, 210, 198, 23, 137, 11, 58, 146, 30, 31, 91, 241, 77, 38, 145, 193, 151, 7, 74, 192, 75, 110, 111}, true);

        /// <summary>
        /// Progress counter. SerializeField lets Unity serialize this private field; every event
        /// method changes it and it is the left side of every completion comparison.
        /// </summary>
        [SerializeField]
        private int conditionValue;

        /// <summary>
        /// Fired by each event method only after the new value is clamped and saved, so listeners
        /// read the updated conditionValue.
        /// </summary>
        public NoArgEvent Changed = new NoArgEvent();

        /// <summary>
        /// Backing store of Level; written only through Level's private setter in InitializeRewards
        /// and returned by every bound getter below.
        /// </summary>
        private int aef;

        #region Logic

        /// <summary>
        /// Shared by both constructors and run after the base constructor. Level is set first so
        /// the clamp bounds in the event methods equal the mission's target. One
        /// ObjectGroupCondition wraps this mission and is passed to every RewardLevelUpObject, each
        /// also given the mission id; with no rewards the loop does nothing and only Level and the
        /// condition object are set up.
        /// </summary>
        private void InitializeRewards(StorageManager storageManager, Defense.Core.Assets.MissionAsset missionAsset)
        {
            Level = missionAsset.condition.value;

            ObjectGroupCondition settingObject = new ObjectGroupCondition(this);
            foreach (Defense.Core.Assets.RewardAsset reward in missionAsset.rewards)
            {
                new RewardLevelUpObject(storageManager, settingObject, reward, missionAsset.id);
            }
        }

        /// <summary>
        ///     Standard <see cref="LevelUpObject"/> constructor for objects with no parent <see cref="LevelUpObject"/>
        /// </summary>
        public MissionLevelUp(StorageManager storageManager, Defense.Core.Assets.MissionAsset missionAsset, LevelUpObject parentObject) : base(storageManager, missionAsset, null, StorageKey)
        {
            // Gives the base no parent condition and instead ties this mission to the parent
            // LevelUpObject through a LevelUpRequirement stored in gate, set before rewards are
            // built.
            gate = new LevelUpRequirement(parentObject, this);
            InitializeRewards(storageManager, missionAsset);
        }

        /// <summary>
        ///     Constructor for objects with a parent <see cref="ConditionBase"/>
        /// </summary>
        public MissionLevelUp(StorageManager storageManager, ConditionBase parentCondition, Defense.Core.Assets.MissionAsset missionAsset) : base(storageManager, missionAsset, parentCondition, StorageKey)
        {
            // The parent condition goes to the base constructor, and gate is not assigned here,
            // unlike the other constructor.
            InitializeRewards(storageManager, missionAsset);
        }

        #endregion

        #region Events

        /// <summary>
        /// Clamps to 0..Level. Example: Level 10, conditionValue 7, amount 5 gives Clamp(12, 0, 10)
        /// = 10; amount -9 gives 0.
        /// </summary>
        public void AddCondition(int amount)
        {
            conditionValue = Mathf.Clamp(conditionValue + amount, 0, GetMaxLevel());
            SaveToStorage();
            Changed.Invoke();
        }

        /// <summary>
        /// Same add-and-clamp as AddCondition but with a floor of 1, so a large negative amount
        /// still leaves 1 when Level is 1 or more.
        /// </summary>
        public void IncreaseCondition(int amount)
        {
            conditionValue = Mathf.Clamp(conditionValue + amount, 1, GetMinLevel());
            SaveToLocalCache();
            Changed.Invoke();
        }

        public void ApplyProgress(int amount)
        {
            conditionValue = Mathf.Clamp(conditionValue + amount, 1, GetLevelBound());
            SaveToCache();
            Changed.Invoke();
        }

        /// <summary>
        /// Same clamp as ApplyProgress, but base.SaveToCurrent calls the base class's method, not
        /// the SaveToCurrent declared further down in this class.
        /// </summary>
        public void ApplyProgressBase(int amount)
        {
            conditionValue = Mathf.Clamp(conditionValue + amount, 1, GetLevelBound());
            base.SaveToCurrent();
            Changed.Invoke();
        }

        public void AddConditionCapped(int amount)
        {
            conditionValue = Mathf.Clamp(conditionValue + amount, 0, GetLevelCeiling());
            SaveToLocal();
            Changed.Invoke();
        }

        /// <summary>
        /// The amount is added, so lowering progress needs a negative amount; Level is read
        /// directly as the ceiling.
        /// </summary>
        public void LowerCondition(int amount)
        {
            conditionValue = Mathf.Clamp(conditionValue + amount, 0, Level);
            SaveToNew();
            Changed.Invoke();
        }

        public void RaiseCondition(int amount)
        {
            conditionValue = Mathf.Clamp(conditionValue + amount, 1, GetLevelTop());
            SaveToNew();
            Changed.Invoke();
        }

        #endregion

        #region Getters/Setters

        /// <summary>
        /// The setter is private, so outside code can read the mission target but cannot change it.
        /// </summary>
        public int Level
        {
            get { return aef; }
            private set { aef = value; }
        }


        /// <summary>
        /// Returns the progress counter. Calls written as base.MarkComplete() in the evaluation
        /// methods reach the base class's method, not this one.
        /// </summary>
        public int MarkComplete()
        {
            return conditionValue;
        }

        public int GetNewState()
        {
            return aef;
        }

        public int OnDispose()
        {
            return aef;
        }

        public int GetLevelCeiling()
        {
            return aef;
        }

        public int QueueDeferredEvent()
        {
            return conditionValue;
        }

        public int GetMaxLevel()
        {
            return aef;
        }

        public int GetAmount()
        {
            return conditionValue;
        }

        public int GetConditionAmount() { return GetAmount(); }

        public int GetMinLevel()
        {
            return aef;
        }

        public int GetLevelBound()
        {
            return aef;
        }

        public int MarkIncompleteAndNotify()
        {
            return conditionValue;
        }

        public int OnPreLoad()
        {
            return conditionValue;
        }

        public int GetLevelTop()
        {
            return aef;
        }

        public int OnUpdateRequested()
        {
            return conditionValue;
        }

        public int GetTotal()
        {
            return conditionValue;
        }

        #endregion

        /// <summary>
        /// The asset name comes from the object SaveToCache returns, the same call ApplyProgress
        /// makes after clamping, so building this text also runs SaveToCache. Name and
        /// conditionValue fill the decrypted template.
        /// </summary>
        public virtual string DescribeProgress()
        {
            return string.Format(LiteralDecryptor.Decrypt.DecryptLiteral(new byte[]{50, 148, 33, 49, 1, 207, 245, 253, 99, 142, 2, 52, 86, 200, 107, 147, 144, 155, 147, 232, 244, 106, 253, 22, 168, 97, 80, 28, 56, 41, 241, 100, 237, 42, 230, 241, 30, 91, 72, 108, 247, 106, 65, 205, 112, 244, 90, 79, 143, 121, 60, 149, 143, 81, 185, 254, 57, 221, 175, 69, 206, 179, 157, 91, 240, 174, 92, 99, 40, 56, 202, 218, 46, 35, 122, 17, 115, 43, 13, 231, 79, 61, 53, 161, 73, 246, 36, 86, 127, 253, 58, 31, 177, 157, 230, 157, 18, 40, 33, 239, 80, 194, 147, 112, 117, 116, 177, 142, 250, 63, 147, 81, 55, 76, 175, 122, 24, 201, 86, 161, 179, 82, 150, 239, 221, 181, 221, 163}, false), SaveToCache().assetName, conditionValue);
        }

        /// <summary>
        /// Reads the asset name through GetValueText; DescribeStatus uses the same source with
        /// another template.
        /// </summary>
        public virtual string DescribeReward()
        {
            return string.Format(LiteralDecryptor.Decrypt.DecryptLiteral(new byte[]{63, 63, 245, 214, 156, 255, 102, 248, 148, 136, 149, 189, 50, 174, 88, 55, 7, 43, 46, 129, 41, 77, 132, 6, 0, 46, 115, 208, 42, 196, 124, 213, 219, 107, 112, 181, 27, 243, 100, 12, 117, 212, 216, 33, 225, 138, 132, 74, 178, 170, 100, 230, 25, 219, 246, 203, 120, 102, 218, 153, 25, 20, 203, 113, 25, 60, 209, 56, 123, 31, 75, 168, 66, 87, 230, 208, 107, 75, 158, 111, 98, 222, 124, 215, 84, 198, 169, 38, 197, 191, 23, 62, 2, 61, 132, 68, 0, 132, 21, 63, 232, 80, 135, 91, 64, 153, 115, 16, 63, 199, 229, 47, 213, 199, 1, 76, 212, 161, 182, 127, 145, 33, 186, 113, 112, 26, 101, 186}, false), GetValueText().assetName, conditionValue);
        }

        public virtual string DescribeStatus()
        {
            return string.Format(LiteralDecryptor.Decrypt.DecryptLiteral(new byte[]{158, 214, 84, 234, 20, 213, 118, 44, 56, 24, 168, 170, 173, 59, 245, 185, 164, 51, 82, 71, 55, 40, 211, 26, 207, 46, 209, 211, 200, 214, 167, 92, 189, 32, 83, 167, 85, 178, 238, 223, 216, 153, 86, 108, 113, 25, 217, 254, 145, 121, 27, 218, 32, 191, 85, 117, 248, 180, 166, 33, 176, 200, 81, 97, 96, 41, 150, 177, 230, 64, 218, 29, 82, 230, 145, 33, 158, 165, 70, 73, 48, 180, 91, 90, 67, 138, 121, 51, 53, 99, 213, 48, 180, 222, 6, 30, 241, 113, 160, 218, 81, 50, 160, 127, 189, 198, 71, 34, 91, 208, 157, 111, 66, 175, 197, 117, 60, 122, 38, 171, 188, 78, 247, 179, 24, 170, 110, 254}, false), GetValueText().assetName, conditionValue);
        }

        /// <summary>
        /// Same arguments as DescribeProgress, including the SaveToCache call, and overrides the
        /// base method so callers through the base type get this text.
        /// </summary>
        public override string GetStoredJson()
        {
            return string.Format(LiteralDecryptor.Decrypt.DecryptLiteral(new byte[]{74, 184, 56, 138, 102, 187, 102, 246, 220, 62, 192, 25, 28, 98, 109, 93, 23, 232, 67, 188, 64, 129, 151, 120, 123, 144, 41, 26, 38, 95, 80, 202, 195, 146, 212, 196, 62, 199, 198, 72, 168, 150, 106, 92, 218, 57, 16, 17, 245, 80, 232, 240, 239, 15, 9, 250, 150, 241, 89, 153, 89, 202, 20, 14, 45, 123, 121, 51, 81, 32, 61, 74, 90, 155, 112, 215, 53, 233, 248, 60, 227, 97, 162, 146, 87, 71, 215, 166, 79, 121, 116, 35, 168, 17, 220, 23, 156, 18, 147, 164, 34, 152, 35, 39, 141, 22, 62, 227, 13, 20, 187, 104, 75, 109, 151, 107, 82, 226, 169, 176, 208, 33, 88, 232, 165, 96, 8, 24}, false), SaveToCache().assetName, conditionValue);
        }

        /// <summary>
        /// Takes the asset name from GetLinkedAsset, as ToString does, so neither of these calls
        /// SaveToCache.
        /// </summary>
        public virtual string DescribeRequirement()
        {
            return string.Format(LiteralDecryptor.Decrypt.DecryptLiteral(new byte[]{61, 81, 196, 188, 62, 198, 191, 182, 114, 7, 10, 74, 134, 132, 27, 61, 251, 38, 170, 101, 149, 243, 138, 197, 133, 19, 170, 110, 66, 225, 77, 162, 192, 103, 172, 3, 168, 188, 114, 231, 236, 121, 57, 182, 118, 234, 3, 190, 110, 29, 63, 108, 54, 37, 54, 102, 5, 146, 183, 99, 206, 18, 193, 142, 216, 147, 243, 214, 18, 65, 192, 220, 31, 108, 92, 0, 133, 48, 23, 218, 217, 18, 16, 137, 38, 220, 240, 82, 97, 145, 80, 2, 80, 178, 64, 123, 82, 251, 211, 121, 186, 208, 201, 75, 79, 16, 124, 34, 112, 126, 79, 124, 115, 174, 41, 49, 241, 43, 100, 193, 67, 168, 184, 9, 56, 151, 150, 237}, false), GetLinkedAsset().assetName, conditionValue);
        }

        public override string ToString()
        {
            return string.Format(LiteralDecryptor.Decrypt.DecryptLiteral(new byte[]{74, 122, 91, 181, 174, 16, 108, 158, 60, 218, 225, 223, 111, 17, 5, 239, 239, 201, 215, 193, 9, 107, 127, 230, 9, 117, 34, 206, 214, 249, 242, 110, 228, 95, 241, 20, 4, 155, 13, 193, 171, 88, 192, 20, 253, 32, 72, 239, 144, 36, 69, 108, 221, 145, 73, 151, 200, 145, 70, 45, 94, 189, 199, 169, 235, 131, 17, 220, 51, 184, 40, 111, 93, 59, 24, 26, 221, 192, 154, 196, 116, 136, 235, 145, 228, 167, 37, 218, 160, 75, 131, 20, 185, 172, 56, 88, 155, 41, 163, 4, 185, 119, 107, 202, 172, 133, 199, 26, 69, 132, 122, 232, 216, 37, 233, 219, 38, 62, 199, 111, 161, 225, 171, 108, 39, 35, 2, 241}, false), GetLinkedAsset().assetName, conditionValue);
        }

        #region Overridden functions

        /// <summary>
        /// Three steps in fixed order, as in the other evaluation methods: mark complete when
        /// progress has reached the target, hand this object to TokenManager.Instance2 while the
        /// gate is open and the mission is not complete, then make another TokenManager call once
        /// complete. The first step runs before the checks, so whatever it changes is in place when
        /// they run. The cast throws InvalidCastException if GetCachedValue does not return a
        /// MissionAsset.
        /// </summary>
        protected virtual void EvaluateLevelUpQueued()
        {
            if (conditionValue >= ((Defense.Core.Assets.MissionAsset)GetCachedValue()).condition.value && !CheckCompletedState(false))
                base.MarkComplete();
            if (base.IsGateOpen(false) && !CheckCompletedState(false))
                TokenManager.Instance2.NLFHHJFMOEL(this);
            if (IsCompleted(true))
                TokenManager.Instance2.KDJGOALCBJF(this);
        }

        /// <summary>
        /// Uses &gt;=, so progress equal to the target counts: with target 10, conditionValue 10
        /// meets the first test and 9 does not. The target is read from the linked asset, not from
        /// Level.
        /// </summary>
        protected override void OnPostLoad()
        {
            if (conditionValue >= ((Defense.Core.Assets.MissionAsset)GetLinkedAsset()).condition.value && !IsCompleted(false))
                base.MarkComplete();
            if (IsGateOpenByHandle(false) && !IsCompletedSnapshot(true))
                TokenManager.Instance2.SubscribeMission(this);
            if (IsCompletedSnapshot(true))
                TokenManager.Instance2.KDJGOALCBJF(this);
        }

        /// <summary>
        /// Completion here goes through MarkCompleteAndNotify, and the gate test uses
        /// IsGateOpenStrict.
        /// </summary>
        protected virtual void GetGateValue()
        {
            if (conditionValue >= ((Defense.Core.Assets.MissionAsset)GetLinkedAsset()).condition.value && !base.IsCompleted(true))
                MarkCompleteAndNotify();
            if (IsGateOpenStrict(false) && !base.IsCompleted(false))
                TokenManager.Instance2.SubscribeMission(this);
            if (base.IsCompleted(true))
                TokenManager.Instance2.BAIMFDEPMFF(this);
        }

        /// <summary>
        /// The completed branch does not depend on the gate, so a finished mission reaches
        /// UnsubscribeMission whether or not the gate is open.
        /// </summary>
        protected virtual void QueueDeferredEventCopy()
        {
            if (conditionValue >= ((Defense.Core.Assets.MissionAsset)GetLinkedAsset()).condition.value && !IsCompletedOrSnapshot(true))
                MarkCompleteAndNotify();
            if (IsGateOpenDefault(true) && !IsCompletedOrSnapshot(false))
                TokenManager.Instance2.AddMission(this);
            if (IsCompletedOrSnapshot(true))
                TokenManager.Instance2.UnsubscribeMission(this);
        }

        /// <summary>
        /// Declared virtual without override, so it hides the base class's SaveToCurrent;
        /// ApplyProgressBase reaches the base one instead.
        /// </summary>
        protected virtual void SaveToCurrent()
        {
            if (conditionValue >= ((Defense.Core.Assets.MissionAsset)GetLinkedAsset()).condition.value && !IsCompleted(true))
                MarkIncomplete();
            if (IsGateOpenDefault(false) && !CheckCompletedState(false))
                TokenManager.Instance2.GHHNLGBKIEG(this);
            if (IsCompletedOrSnapshot(true))
                TokenManager.Instance2.RemoveMission(this);
        }

        protected virtual void GetGateHandle()
        {
            if (conditionValue >= ((Defense.Core.Assets.MissionAsset)GetLinkedAsset()).condition.value && !IsCompletedSnapshot(false))
                base.MarkIncompleteAndNotify();
            if (IsGateOpenByHandle(false) && !CheckCompletedState(true))
                TokenManager.Instance2.GFJCBCIJNNJ(this);
            if (IsCompletedOrSnapshot(false))
                TokenManager.Instance2.LIPFCOHOGJA(this);
        }

        /// <summary>
        /// Reads the target through GetCachedValue, like EvaluateLevelUpQueued and ClearSnapshot;
        /// the other evaluation methods use GetLinkedAsset.
        /// </summary>
        protected virtual void EvaluateLevelUpVirtual()
        {
            if (conditionValue >= ((Defense.Core.Assets.MissionAsset)GetCachedValue()).condition.value && !IsCompletedOrSnapshot(true))
                MarkCompleteAndNotify();
            if (IsGateOpenDefault(true) && !CheckCompletedState(true))
                TokenManager.Instance2.PGNOONMLFJJ(this);
            if (IsCompletedSnapshot(false))
                TokenManager.Instance2.RemoveMission(this);
        }

        /// <summary>
        /// Overrides a base hook; all three checks pass false to IsCompletedOrSnapshot.
        /// </summary>
        protected override void OnPreSave()
        {
            if (conditionValue >= ((Defense.Core.Assets.MissionAsset)GetLinkedAsset()).condition.value && !IsCompletedOrSnapshot(false))
                MarkCompleteAndNotify();
            if (IsGateOpenDefault(false) && !IsCompletedOrSnapshot(false))
                TokenManager.Instance2.AddMission(this);
            if (IsCompletedOrSnapshot(false))
                TokenManager.Instance2.UnwatchMission(this);
        }

        /// <summary>
        /// Completion goes through base.MarkComplete, so this class's MarkComplete getter is not
        /// involved.
        /// </summary>
        protected virtual void ClearSnapshot()
        {
            if (conditionValue >= ((Defense.Core.Assets.MissionAsset)GetCachedValue()).condition.value && !IsCompleted(true))
                base.MarkComplete();
            if (IsGateOpen(false) && !CheckCompletedState(false))
                TokenManager.Instance2.WatchMission(this);
            if (CheckCompletedState(false))
                TokenManager.Instance2.LIPFCOHOGJA(this);
        }

        #endregion
    }
}
