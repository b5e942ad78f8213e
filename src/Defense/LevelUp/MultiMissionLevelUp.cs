/*
 * Tracks an achievement that depends on several missions. The constructor wraps one MissionLevelUp
 * per mission asset into a RequirementGroup and installs it as the base gate, so later gate checks
 * consult that whole group. The remaining methods are overrides or virtual hooks with a shared
 * shape: a gate-open check and a negated completion check from the base class, each given its own
 * boolean flag, must both hold before one mark call changes the completion state. The class keeps
 * no fields of its own beyond the lookup key.
 */
namespace Defense.LevelUp
{
    using Defense;
    using Telravo.LevelUp;
    using Telravo.Serialized;
    using Telravo.Soomla;
    using System.Collections.Generic;
    using UnityEngine;

    public class MultiMissionLevelUp : LevelUpObject
    {
        /// <summary>
        /// Computed once, at type initialization, by LiteralDecryptor.Decrypt.DecryptLiteral from
        /// the byte literal, then passed to the base constructor as the lookup key that every
        /// instance of this class shares.
        /// </summary>
        public static readonly string LookupKey = LiteralDecryptor.Decrypt.DecryptLiteral(new byte[] { 113, 155, 170, 124, 192, 146, 121, 109, 175, 154, 95, 129, 179, 124, 40, 116, 91, 153, 69, 174, 95, 66, 202, 87, 152, 238, 75, 221, 183, 119, 24, 17, 176, 57, 36, 214, 118, 119, 8, 205, 66, 107, 226, 105, 213, 6, 201, 39, 18, 69, 252, 94, 82, 27, 18, 16, 169, 34, 36, 26, 162, 10, 241, 194, 133, 237, 154, 156, 48, 38, 200, 49, 55, 125, 129, 157, 229, 40, 147, 199, 109, 226, 16, 34, 139, 39, 93, 236, 61, 241, 168, 38, 84, 234, 213, 6, 91, 100, 26, 139, 125, 75, 17, 255, 79, 68, 218, 232, 240, 243, 128, 218, 213, 59, 92, 248, 225, 135, 231, 107, 61, 203, 87, 46, 117, 47, 243, 86 }, true);

        /// <summary>
        /// Passes null as the third base argument, because the gate is built below, after the base
        /// constructor has run.
        /// </summary>
        public MultiMissionLevelUp(StorageManager storage, Defense.Core.Assets.SocialAchivAsset achievement) : base(storage, achievement, null, LookupKey)
        {
            List<MissionLevelUp> list = new List<MissionLevelUp>();
            // A null missions collection throws NullReferenceException here, and the order of the
            // assets becomes the order of the group's list.
            foreach (Defense.Core.Assets.MissionAsset missionAsset in achievement.missions)
            {
                MissionLevelUp item = new MissionLevelUp(storage, null, missionAsset);
                list.Add(item);
            }
            // Assigned only after the loop finishes, so the gate is set once, holding every
            // mission tracker.
            base.gate = new RequirementGroup(list);
        }

        protected virtual void ApplyMultiRule()
        {
            // The hooks below differ only in which gate and completion variants they call, the
            // flags they pass, and which of four mark methods runs. Here the state is marked
            // incomplete, without notification, when the strict gate check passes and the
            // completed-state check returns false.
            if (this.IsGateOpenStrict(true) && !base.CheckCompletedState(true))
            {
                this.MarkIncomplete();
            }
        }

        protected virtual void CheckMultiRule()
        {
            if (this.IsGateOpenDefault(false) && !base.IsCompletedSnapshot(false))
            {
                this.MarkCompleteAndNotify();
            }
        }

        protected virtual void SaveToCurrent()
        {
            if (this.IsGateOpenDefault(false) && !base.IsCompletedOrSnapshot(true))
            {
                this.MarkIncompleteAndNotify();
            }
        }

        protected override void OnPreSave()
        {
            if (this.IsGateOpenDefault(false) && !base.IsCompletedOrSnapshot(false))
            {
                this.MarkCompleteAndNotify();
            }
        }

        protected virtual void QueueDeferredEventCopy()
        {
            if (this.IsGateOpenDefault(true) && !base.CheckCompletedState(false))
            {
                this.MarkIncompleteAndNotify();
            }
        }

        protected override void OnDispose()
        {
            if (this.IsGateOpenDefault(false) && !base.IsCompletedSnapshot(true))
            {
                this.MarkComplete();
            }
        }

        protected virtual void GetLocalJson()
        {
            if (this.IsGateOpenStrict(true) && !base.IsCompletedOrSnapshot(false))
            {
                this.MarkComplete();
            }
        }

        protected override void OnValidate()
        {
            if (this.IsGateOpenDefault(true) && !base.CheckCompletedState(false))
            {
                this.MarkIncompleteAndNotify();
            }
        }

        protected virtual void GetSourceValue()
        {
            // GetSourceValue, CloneSnapshot and GetNewState are the only hooks that check the gate
            // through IsGateOpenByHandle.
            if (this.IsGateOpenByHandle(true) && !base.IsCompletedOrSnapshot(true))
            {
                this.MarkCompleteAndNotify();
            }
        }

        protected virtual void ReapplyNewAndRefresh()
        {
            // ReapplyNewAndRefresh and OnDatabaseLost are the only hooks that pair the plain
            // IsGateOpen check with the plain IsCompleted check. They differ in the completion
            // flag and in the mark call.
            if (this.IsGateOpen(false) && !base.IsCompleted(true))
            {
                this.MarkComplete();
            }
        }

        protected virtual void GetIsNew()
        {
            if (this.IsGateOpenDefault(true) && !base.IsCompleted(false))
            {
                this.MarkCompleteAndNotify();
            }
        }

        protected override void OnDatabaseLost()
        {
            if (this.IsGateOpen(false) && !base.IsCompleted(false))
            {
                this.MarkIncompleteAndNotify();
            }
        }

        protected virtual void CloneSnapshot()
        {
            if (this.IsGateOpenByHandle(false) && !base.CheckCompletedState(true))
            {
                this.MarkIncompleteAndNotify();
            }
        }

        protected virtual void GetNewState()
        {
            if (this.IsGateOpenByHandle(false) && !base.IsCompleted(true))
            {
                this.MarkIncomplete();
            }
        }
    }
}
