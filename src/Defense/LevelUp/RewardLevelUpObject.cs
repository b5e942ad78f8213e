/*
 * Turns a stored reward into follow-up level-up work. RewardLevelUpObject wraps a RewardAsset in a
 * LevelUpObject whose storage key is the caller's key plus a fixed suffix. Every handler has the
 * same shape: it reads the linked asset as a RewardAsset. If the gate is open, the object is not
 * completed and the reward is not the one kind that handler exempts, it posts a ChoiceReady or
 * GradeReady event to the LevelUpEventManager singleton and returns. Otherwise, if a completion
 * test passes and the reward's completeCheck is set, a coroutine on the StorageBehavior singleton
 * waits one frame and passes the reward to LevelUpManager.ApplyReward with false.
 */
namespace Defense.LevelUp {
	using Telravo;
	using Telravo.LevelUp;
	using Telravo.Serialized;
	using Telravo.Soomla;
	using System.Collections;
	using Defense.Core.Assets;

	public class RewardLevelUpObject: LevelUpObject {

		/// <summary>
		/// Built once, when the class is first used, by LiteralDecryptor from the embedded bytes.
		/// The constructor appends it to each entry key, so every object of this type stores under
		/// its entryKey followed by this same suffix.
		/// </summary>
		public static readonly string LevelUpSuffix = LiteralDecryptor.Decrypt.DecryptLiteral(new byte[] {40,132,91,43,24,238,59,213,76,207,145,243,206,94,71,12,7,203,75,176,135,245,47,108,184,3,57,12,133,85,100,176,190,90,82,251,195,105,232,126,100,155,112,241,72,144,7,49,229,212,120,3,9,172,191,223,41,240,94,247,227,235,247,141,194,72,70,15,109,144,195,78,139,59,66,187,34,132,190,131,139,91,22,113,206,138,123,141,231,227,250,245,185,83,233,168,63,218,246,148,101,207,125,28,80,170,183,166,223,81,156,14,94,114,27,121,196,5,45,208,196,167,224,133,44,21,6,9}, true);


		/// <summary>
		/// Posts ChoiceReady through EnqueueEventChecked and exempts Chest rewards from the event
		/// branch.
		/// </summary>
		protected virtual void GetStoredJson() {
			RewardAsset reward = this.SaveToCache() as RewardAsset;
			// Example: the gate is open, the object is not completed and the type is Chest. The
			// third test fails, so no event is posted and control falls to the apply check below.
			// Any other type posts the event and returns, and the reward is not applied in that
			// call.
			if(this.IsGateOpenByHandle(true) && !this.IsCompletedSnapshot(false) && reward.type != RewardKind.Chest) {
				Singleton<LevelUpEventManager>.Instance2.EnqueueEventChecked(this, LevelUpEventKind.ChoiceReady);
				return;
			}
			// This uses IsCompletedOrSnapshot, a different test from the IsCompletedSnapshot
			// above, so the two branches are judged separately. The completion test and
			// completeCheck must both be true before any reward is applied.
			if(this.IsCompletedOrSnapshot(true) && reward.completeCheck) {
				// Starting the coroutine on the StorageBehavior singleton means the reward is
				// applied one frame later, after this method has returned, not inside this call.
				Singleton<StorageBehavior>.Instance2.StartCoroutine(ApplyRewardAfterFrame(reward));
			}
		}

		/// <summary>
		/// Same shape as GetStoredJson, but posts GradeReady through EnqueueEventImmediate, exempts
		/// Coins and applies through ApplyRewardDeferred.
		/// </summary>
		protected virtual void ApplyUnlockReward() {
			RewardAsset reward = SaveToCache() as RewardAsset;
			if(IsGateOpenDefault(true) && !IsCompletedSnapshot(true) && reward.type != RewardKind.Coins) {
				Singleton<LevelUpEventManager>.Instance2.EnqueueEventImmediate(this, LevelUpEventKind.GradeReady);
				return;
			}
			if(IsCompletedSnapshot(false) && reward.completeCheck) {
				Singleton<StorageBehavior>.Instance2.StartCoroutine(ApplyRewardDeferred(reward));
			}
		}

		/// <summary>
		/// Override of a base hook. Gems rewards skip the event, and the ChoiceReady event is
		/// pushed with AddEventToStack instead of being enqueued. Both branches read completion
		/// through IsCompletedOrSnapshot(false).
		/// </summary>
		protected override void OnPreSave() {
			RewardAsset reward = GetLinkedAsset() as RewardAsset;
			if(IsGateOpenDefault(false) && !IsCompletedOrSnapshot(false) && reward.type != RewardKind.Gems) {
				Singleton<LevelUpEventManager>.Instance2.AddEventToStack(this, LevelUpEventKind.ChoiceReady);
				return;
			}
			if(IsCompletedOrSnapshot(false) && reward.completeCheck) {
				Singleton<StorageBehavior>.Instance2.StartCoroutine(ApplyRewardOnNextFrame(reward));
			}
		}

		/// <summary>
		/// Override of a base hook. Energy rewards skip the GradeReady event, and the apply branch
		/// tests IsCompleted(true).
		/// </summary>
		protected override void OnPostSave() {
			RewardAsset reward = GetCachedValue() as RewardAsset;
			if(IsGateOpen(true) && !IsCompletedSnapshot(true) && reward.type != RewardKind.Energy) {
				Singleton<LevelUpEventManager>.Instance2.EnqueueLevelUpEvent(this, LevelUpEventKind.GradeReady);
				return;
			}
			if(this.IsCompleted(true) && reward.completeCheck) {
				Singleton<StorageBehavior>.Instance2.StartCoroutine(ApplyRewardLater(reward));
			}
		}

		/// <summary>
		/// Posts ChoiceReady through EnqueueEventDeferred and exempts Experience rewards.
		/// </summary>
		protected virtual void ApplyRetryReward() {
			// base.GetValueText() reaches the base class member, not the void GetValueText
			// declared in this class, which is why its result can be cast here.
			RewardAsset reward = base.GetValueText() as RewardAsset;
			if(IsGateOpen(false) && !CheckCompletedState(true) && reward.type != RewardKind.Experience) {
				Singleton<LevelUpEventManager>.Instance2.EnqueueEventDeferred(this, LevelUpEventKind.ChoiceReady);
				return;
			}
			if(IsCompletedOrSnapshot(false) && reward.completeCheck) {
				Singleton<StorageBehavior>.Instance2.StartCoroutine(ApplyRewardRoutine(reward));
			}
		}

		/// <summary>
		/// The base receives the asset before the condition, the reverse of this constructor's
		/// parameter order. The key gets LevelUpSuffix appended, so callers pass only the
		/// unsuffixed key.
		/// </summary>
		public RewardLevelUpObject(StorageManager storageManager, ObjectGroupCondition condition, RewardAsset reward, string entryKey) :
			base(storageManager, reward, condition, entryKey+RewardLevelUpObject.LevelUpSuffix) {
		}

		/// <summary>
		/// Yielding null once makes the coroutine resume on the next frame, so ApplyReward runs
		/// after the starting handler has finished. Each reward coroutine in this class has this
		/// same two-step body.
		/// </summary>
		private IEnumerator ApplyRewardSoon(RewardAsset reward) {
			yield return null;
			Singleton<LevelUpManager>.Instance2.ApplyReward(reward, false);
		}

		private IEnumerator ApplyRewardAfterYield(RewardAsset reward) {
			yield return null;
			Singleton<LevelUpManager>.Instance2.ApplyReward(reward, false);
		}

		private IEnumerator ApplyRewardWhenReady(RewardAsset reward) {
			yield return null;
			Singleton<LevelUpManager>.Instance2.ApplyReward(reward, false);
		}

		private IEnumerator ApplyRewardDeferred(RewardAsset reward) {
			yield return null;
			Singleton<LevelUpManager>.Instance2.ApplyReward(reward, false);
		}

		/// <summary>
		/// Exempts Weapon rewards and stacks GradeReady. The event branch checks
		/// CheckCompletedState and the apply branch checks IsCompleted.
		/// </summary>
		protected virtual void QueueDeferredEvent() {
			RewardAsset reward = base.GetCachedValue() as RewardAsset;
			if(IsGateOpenByHandle(true) && !CheckCompletedState(true) && reward.type != RewardKind.Weapon) {
				Singleton<LevelUpEventManager>.Instance2.AddEventToStack(this, LevelUpEventKind.GradeReady);
				return;
			}
			if(this.IsCompleted(false) && reward.completeCheck) {
				Singleton<StorageBehavior>.Instance2.StartCoroutine(ApplyRewardCoroutine(reward));
			}
		}

		/// <summary>
		/// Exempts Armor rewards and stacks GradeReady. Completion is read through
		/// IsCompletedOrSnapshot for the event branch and CheckCompletedState for the apply branch.
		/// </summary>
		protected virtual void StackRetryReward() {
			RewardAsset reward = base.GetCachedValue() as RewardAsset;
			if(IsGateOpen(true) && !IsCompletedOrSnapshot(true) && reward.type != RewardKind.Armor) {
				Singleton<LevelUpEventManager>.Instance2.AddEventToStack(this, LevelUpEventKind.GradeReady);
				return;
			}
			if(this.CheckCompletedState(false) && reward.completeCheck) {
				Singleton<StorageBehavior>.Instance2.StartCoroutine(ApplyRewardNextFrame(reward));
			}
		}

		/// <summary>
		/// Gate is tested with IsGateOpenStrict, Rune rewards are exempt, and GradeReady is
		/// stacked.
		/// </summary>
		protected virtual void StackFlaggedReward() {
			RewardAsset reward = GetLinkedAsset() as RewardAsset;
			if(this.IsGateOpenStrict(true) && !CheckCompletedState(false) && reward.type != RewardKind.Rune) {
				Singleton<LevelUpEventManager>.Instance2.AddEventToStack(this, LevelUpEventKind.GradeReady);
				return;
			}
			if(this.IsCompletedSnapshot(true) && reward.completeCheck) {
				Singleton<StorageBehavior>.Instance2.StartCoroutine(ApplyRewardWhenReady(reward));
			}
		}

		/// <summary>
		/// Exempts Perk rewards and posts GradeReady through EnqueueEventForObject.
		/// </summary>
		protected virtual void SaveToLocal() {
			RewardAsset reward = base.GetCachedValue() as RewardAsset;
			if(IsGateOpenByHandle(true) && !this.IsCompleted(true) && reward.type != RewardKind.Perk) {
				Singleton<LevelUpEventManager>.Instance2.EnqueueEventForObject(this, LevelUpEventKind.GradeReady);
				return;
			}
			if(this.CheckCompletedState(false) && reward.completeCheck) {
				Singleton<StorageBehavior>.Instance2.StartCoroutine(ApplyRewardAfterYield(reward));
			}
		}

		/// <summary>
		/// Exempts Skin rewards and posts ChoiceReady through EnqueueEventChecked, like
		/// GetStoredJson, but with a different gate test.
		/// </summary>
		protected virtual void ApplyPurchaseRewardAlt() {
			RewardAsset reward = GetLinkedAsset() as RewardAsset;
			if(IsGateOpen(true) && !IsCompletedSnapshot(true) && reward.type != RewardKind.Skin) {
				Singleton<LevelUpEventManager>.Instance2.EnqueueEventChecked(this, LevelUpEventKind.ChoiceReady);
				return;
			}
			if(IsCompletedOrSnapshot(true) && reward.completeCheck) {
				Singleton<StorageBehavior>.Instance2.StartCoroutine(ApplyRewardSoon(reward));
			}
		}

		/// <summary>
		/// Exempts Booster rewards and posts GradeReady immediately. ApplyRewardStaged does the
		/// delayed apply.
		/// </summary>
		protected virtual void ApplySkipReward() {
			RewardAsset reward = base.GetValueText() as RewardAsset;
			if(this.IsGateOpenStrict(true) && !IsCompleted(false) && reward.type != RewardKind.Booster) {
				Singleton<LevelUpEventManager>.Instance2.EnqueueEventImmediate(this, LevelUpEventKind.GradeReady);
				return;
			}
			if(IsCompletedOrSnapshot(false) && reward.completeCheck) {
				Singleton<StorageBehavior>.Instance2.StartCoroutine(ApplyRewardStaged(reward));
			}
		}

		/// <summary>
		/// This void method hides nothing on the base side for callers using base.GetValueText().
		/// It exempts Ticket rewards and posts GradeReady through EnqueueEventDeferred.
		/// </summary>
		protected virtual void GetValueText() {
			RewardAsset reward = base.GetCachedValue() as RewardAsset;
			if(this.IsGateOpenStrict(false) && !CheckCompletedState(false) && reward.type != RewardKind.Ticket) {
				Singleton<LevelUpEventManager>.Instance2.EnqueueEventDeferred(this, LevelUpEventKind.GradeReady);
				return;
			}
			if(this.IsCompletedSnapshot(false) && reward.completeCheck) {
				Singleton<StorageBehavior>.Instance2.StartCoroutine(ApplyRewardSoon(reward));
			}
		}

		private IEnumerator ApplyRewardQueued(RewardAsset reward) {
			yield return null;
			Singleton<LevelUpManager>.Instance2.ApplyReward(reward, false);
		}

		/// <summary>
		/// Exempts Key rewards and posts GradeReady through EnqueueEventOfKind. The apply branch
		/// tests IsCompleted(false).
		/// </summary>
		protected virtual void ApplyClaimReward() {
			RewardAsset reward = base.GetCachedValue() as RewardAsset;
			if(IsGateOpen(true) && !IsCompletedOrSnapshot(true) && reward.type != RewardKind.Key) {
				Singleton<LevelUpEventManager>.Instance2.EnqueueEventOfKind(this, LevelUpEventKind.GradeReady);
				return;
			}
			if(this.IsCompleted(false) && reward.completeCheck) {
				Singleton<StorageBehavior>.Instance2.StartCoroutine(ApplyRewardPending(reward));
			}
		}

		/// <summary>
		/// Exempts Scroll rewards. Both branches use IsCompletedOrSnapshot, with false for the
		/// event test and true for the apply test.
		/// </summary>
		protected virtual void ApplyBonusReward() {
			RewardAsset reward = base.GetValueText() as RewardAsset;
			if(IsGateOpenByHandle(false) && !IsCompletedOrSnapshot(false) && reward.type != RewardKind.Scroll) {
				Singleton<LevelUpEventManager>.Instance2.EnqueueEventImmediate(this, LevelUpEventKind.GradeReady);
				return;
			}
			if(IsCompletedOrSnapshot(true) && reward.completeCheck) {
				Singleton<StorageBehavior>.Instance2.StartCoroutine(ApplyRewardNextFrame(reward));
			}
		}

		/// <summary>
		/// Override of the base disposal hook. Potion rewards skip the event, and GradeReady goes
		/// through EnqueueEventFromSource.
		/// </summary>
		protected override void OnDispose() {
			RewardAsset reward = GetCachedValue() as RewardAsset;
			if(IsGateOpenDefault(true) && !IsCompletedSnapshot(true) && reward.type != RewardKind.Potion) {
				Singleton<LevelUpEventManager>.Instance2.EnqueueEventFromSource(this, LevelUpEventKind.GradeReady);
				return;
			}
			if(this.CheckCompletedState(false) && reward.completeCheck) {
				Singleton<StorageBehavior>.Instance2.StartCoroutine(ApplyRewardAfterYield(reward));
			}
		}

		/// <summary>
		/// Called from GetStoredJson and ApplyUpgradeReward.
		/// </summary>
		private IEnumerator ApplyRewardAfterFrame(RewardAsset reward) {
			yield return null;
			Singleton<LevelUpManager>.Instance2.ApplyReward(reward, false);
		}

		/// <summary>
		/// Exempts Amulet rewards and posts GradeReady immediately.
		/// </summary>
		protected virtual void ApplyRefundReward() {
			RewardAsset reward = GetCachedValue() as RewardAsset;
			if(this.IsGateOpenStrict(true) && !IsCompletedSnapshot(false) && reward.type != RewardKind.Amulet) {
				Singleton<LevelUpEventManager>.Instance2.EnqueueEventImmediate(this, LevelUpEventKind.GradeReady);
				return;
			}
			if(IsCompletedOrSnapshot(false) && reward.completeCheck) {
				Singleton<StorageBehavior>.Instance2.StartCoroutine(ApplyRewardNextFrame(reward));
			}
		}

		/// <summary>
		/// Override of a base hook. Shard rewards skip the event, and GradeReady is posted
		/// immediately. The apply branch uses IsCompleted(true).
		/// </summary>
		protected override void OnDatabaseLost() {
			RewardAsset reward = GetLinkedAsset() as RewardAsset;
			if(this.IsGateOpenStrict(true) && !this.CheckCompletedState(false) && reward.type != RewardKind.Shard) {
				Singleton<LevelUpEventManager>.Instance2.EnqueueEventImmediate(this, LevelUpEventKind.GradeReady);
				return;
			}
			if(this.IsCompleted(true) && reward.completeCheck) {
				Singleton<StorageBehavior>.Instance2.StartCoroutine(ApplyRewardNextFrame(reward));
			}
		}

		/// <summary>
		/// Called from ApplySkipReward and ApplyHoldReward.
		/// </summary>
		private IEnumerator ApplyRewardStaged(RewardAsset reward) {
			yield return null;
			Singleton<LevelUpManager>.Instance2.ApplyReward(reward, false);
		}

		/// <summary>
		/// Exempts Token rewards and posts ChoiceReady through EnqueueEventForObject.
		/// </summary>
		protected virtual void ApplyRevokeReward() {
			RewardAsset reward = GetCachedValue() as RewardAsset;
			if(IsGateOpenDefault(true) && !this.IsCompleted(false) && reward.type != RewardKind.Token) {
				Singleton<LevelUpEventManager>.Instance2.EnqueueEventForObject(this, LevelUpEventKind.ChoiceReady);
				return;
			}
			if(IsCompletedOrSnapshot(false) && reward.completeCheck) {
				Singleton<StorageBehavior>.Instance2.StartCoroutine(ApplyRewardQueued(reward));
			}
		}

		/// <summary>
		/// Started by OnPreSave.
		/// </summary>
		private IEnumerator ApplyRewardOnNextFrame(RewardAsset reward) {
			yield return null;
			Singleton<LevelUpManager>.Instance2.ApplyReward(reward, false);
		}

		/// <summary>
		/// Shared by StackRetryReward, ApplyBonusReward, ApplyRefundReward and OnDatabaseLost.
		/// </summary>
		private IEnumerator ApplyRewardNextFrame(RewardAsset reward) {
			yield return null;
			Singleton<LevelUpManager>.Instance2.ApplyReward(reward, false);
		}

		/// <summary>
		/// Exempts Crystal rewards and posts ChoiceReady through EnqueueEventOfKind.
		/// </summary>
		protected virtual void ApplyUpgradeReward() {
			RewardAsset reward = base.GetCachedValue() as RewardAsset;
			if(this.IsGateOpenStrict(true) && !this.IsCompleted(true) && reward.type != RewardKind.Crystal) {
				Singleton<LevelUpEventManager>.Instance2.EnqueueEventOfKind(this, LevelUpEventKind.ChoiceReady);
				return;
			}
			if(IsCompletedOrSnapshot(true) && reward.completeCheck) {
				Singleton<StorageBehavior>.Instance2.StartCoroutine(ApplyRewardAfterFrame(reward));
			}
		}

		/// <summary>
		/// Exempts Relic rewards and posts ChoiceReady through EnqueueLevelUpEvent. The apply
		/// branch uses CheckCompletedState(true).
		/// </summary>
		protected virtual void GetLocalValue() {
			RewardAsset reward = GetLinkedAsset() as RewardAsset;
			if(this.IsGateOpenStrict(false) && !IsCompletedSnapshot(true) && reward.type != RewardKind.Relic) {
				Singleton<LevelUpEventManager>.Instance2.EnqueueLevelUpEvent(this, LevelUpEventKind.ChoiceReady);
				return;
			}
			if(this.CheckCompletedState(true) && reward.completeCheck) {
				Singleton<StorageBehavior>.Instance2.StartCoroutine(ApplyRewardRoutine(reward));
			}
		}

		private IEnumerator ApplyRewardPending(RewardAsset reward) {
			yield return null;
			Singleton<LevelUpManager>.Instance2.ApplyReward(reward, false);
		}

		/// <summary>
		/// Exempts Trophy rewards and posts GradeReady through EnqueueEventWithHandler.
		/// </summary>
		protected virtual void ApplyClaimAllReward() {
			RewardAsset reward = GetLinkedAsset() as RewardAsset;
			if(IsGateOpen(true) && !IsCompletedSnapshot(false) && reward.type != RewardKind.Trophy) {
				Singleton<LevelUpEventManager>.Instance2.EnqueueEventWithHandler(this, LevelUpEventKind.GradeReady);
				return;
			}
			if(IsCompleted(true) && reward.completeCheck) {
				Singleton<StorageBehavior>.Instance2.StartCoroutine(ApplyRewardDeferred(reward));
			}
		}

		/// <summary>
		/// Exempts Badge rewards. The apply branch tests IsCompletedSnapshot(true) and runs through
		/// ApplyRewardLater.
		/// </summary>
		protected virtual void SaveToCurrent() {
			RewardAsset reward = base.GetValueText() as RewardAsset;
			if(IsGateOpen(true) && !this.IsCompleted(false) && reward.type != RewardKind.Badge) {
				Singleton<LevelUpEventManager>.Instance2.EnqueueEventOfKind(this, LevelUpEventKind.GradeReady);
				return;
			}
			if(IsCompletedSnapshot(true) && reward.completeCheck) {
				Singleton<StorageBehavior>.Instance2.StartCoroutine(ApplyRewardLater(reward));
			}
		}
		private IEnumerator ApplyRewardCoroutine(RewardAsset reward) {
			yield return null;
			Singleton<LevelUpManager>.Instance2.ApplyReward(reward, false);
		}

		private IEnumerator ApplyRewardLater(RewardAsset reward) {
			yield return null;
			Singleton<LevelUpManager>.Instance2.ApplyReward(reward, false);
		}

		/// <summary>
		/// Exempts Bundle rewards and posts ChoiceReady through EnqueueEventWithHandler.
		/// </summary>
		protected virtual void ApplyCancelReward() {
			RewardAsset reward = base.GetValueText() as RewardAsset;
			if(IsGateOpen(true) && !IsCompletedOrSnapshot(true) && reward.type != RewardKind.Bundle) {
				Singleton<LevelUpEventManager>.Instance2.EnqueueEventWithHandler(this, LevelUpEventKind.ChoiceReady);
				return;
			}
			if(this.IsCompleted(true) && reward.completeCheck) {
				Singleton<StorageBehavior>.Instance2.StartCoroutine(ApplyRewardPostponed(reward));
			}
		}

		private IEnumerator ApplyRewardPostponed(RewardAsset reward) {
			yield return null;
			Singleton<LevelUpManager>.Instance2.ApplyReward(reward, false);
		}

		private IEnumerator ApplyRewardRoutine(RewardAsset reward) {
			yield return null;
			Singleton<LevelUpManager>.Instance2.ApplyReward(reward, false);
		}

		/// <summary>
		/// Exempts Upgrade rewards and posts ChoiceReady through EnqueueEventDeferred, with
		/// IsGateOpen(false) as the gate test.
		/// </summary>
		protected virtual void ApplyHoldReward() {
			RewardAsset reward = GetCachedValue() as RewardAsset;
			if(IsGateOpen(false) && !this.IsCompleted(true) && reward.type != RewardKind.Upgrade) {
				Singleton<LevelUpEventManager>.Instance2.EnqueueEventDeferred(this, LevelUpEventKind.ChoiceReady);
				return;
			}
			if(IsCompletedOrSnapshot(false) && reward.completeCheck) {
				Singleton<StorageBehavior>.Instance2.StartCoroutine(ApplyRewardStaged(reward));
			}
		}
	}
}
