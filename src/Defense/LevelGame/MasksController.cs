/*
 * Tracks timed masks in one dictionary, each mapped to the coroutine enumerator that will remove
 * it and the time that entry was created. The Try methods hand a token to the TokenManager
 * singleton, then either restart a tracked mask's timer or track a new one through one of several
 * Schedule variants. Each variant builds a wait-then-remove coroutine, stores it and starts it
 * only when the mask's time is above that variant's threshold. Timers, bulk stop methods and
 * RemoveIf methods all end in dictionary removal followed by the MaskRemoved event, and several
 * members only add or remove handlers or copy out the current keys.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Telravo;
using Defense.Core.Assets;

namespace Defense.LevelGame {
	public class MasksController : MonoBehaviour {
		/// <summary>
		/// Keys are the masks currently tracked, and each value holds the enumerator needed to stop
		/// that mask's timer. A mask appears at most once, because Dictionary.Add throws on a
		/// duplicate key.
		/// </summary>
		Dictionary<MaskAsset, ScheduledEntry> scheduledMasks = new Dictionary<MaskAsset, ScheduledEntry>();

		/// <summary>
		/// Raised after a mask has left the dictionary, so a handler that takes a snapshot no
		/// longer sees that mask. The Subscribe, Attach, Register, Bind, Connect and Hook methods
		/// add handlers, and the matching Unsubscribe, Detach, Unregister, Disconnect and Unbind
		/// methods remove them.
		/// </summary>
		internal event Telravo.Delegates.SingleAction<MaskAsset> MaskRemoved;

		/// <summary>
		/// Returns true when the mask was not tracked and is now scheduled for its own time, and
		/// false when an existing timer was restarted.
		/// </summary>
		internal bool TryAddMask (MaskAsset mask)
		{
			// The token is handed over before the tracked check, so it goes out on both the new
			// and the renewal path.
			Singleton<TokenManager>.Instance2.AddToken(TokenKind.MaskAdded, new MaskToken(mask));
			if (scheduledMasks.ContainsKey(mask)) {
				ScheduledEntry entry = scheduledMasks[mask];
				// The old entry must leave the dictionary before ScheduleMask calls Add, or Add
				// would throw for the duplicate key.
				scheduledMasks.Remove(mask);
				if (entry.Routine != null) {
					// Stopping the old timer keeps it from firing later and removing the renewed
					// mask early.
					StopCoroutine(entry.Routine);
				}
				// Time left on the old timer, measured from the entry's StartTime. With time 10,
				// added at 3 and re-added at 7, remaining is 10 - 4 = 6, so the new wait is 10 + 6
				// = 16 seconds, ending at 23.
				float remaining = mask.time - (Time.time - entry.StartTime);
				ScheduleMask(mask, remaining);
				return false;
			}
			// With zero extra time, a new mask waits exactly its own time.
			ScheduleMask(mask, 0.0F);
			return true;
		}
		/// <summary>
		/// Creates the entry before the threshold check. When mask.time is not above 1689, the mask
		/// stays tracked with no running timer until a bulk or RemoveIf method takes it out.
		/// </summary>
		void SchedulePause (MaskAsset mask, float extraTime)
		{
			IEnumerator routine = RemoveAfterPause(
				mask.time + extraTime, mask);
			ScheduledEntry entry = new ScheduledEntry(routine);
			scheduledMasks.Add(mask, entry);
			if (mask.time > 1689.0F) {
				StartCoroutine(routine);
			}
		}
		internal List<MaskAsset> ActiveMaskList { get { return ActiveMasks(); } }

		internal List<MaskAsset> ActiveMasks ()
		{
			// Returns a new list, so the caller can change it without touching the dictionary.
			// ActiveMaskList, MaskSnapshot, CurrentMasks, LiveMasks, TrackedMasks,
			// RegisteredMasks, AllMasks and MaskKeys copy the keys the same way.
			return new List<MaskAsset>(scheduledMasks.Keys);
		}
		void OnClearMask (MaskAsset mask)
		{
			RemoveIfTracked(mask);
		}
		IEnumerator RemoveAfterPause (float duration, MaskAsset mask)
		{
			// Unity resumes this routine after the given number of scaled seconds. The routine
			// ends in RemoveMask unless StopCoroutine is called on this same enumerator first.
			yield return new WaitForSeconds(duration);
			RemoveMask(mask);
		}
		internal void ReleaseNegativeMasks ()
		{
			// Keys are gathered first and removed after the loop, because removing from a
			// Dictionary while enumerating it throws InvalidOperationException.
			List <MaskAsset> removed = new List<MaskAsset>();
			foreach (KeyValuePair<MaskAsset, ScheduledEntry> pair in scheduledMasks) {
				// Only masks flagged negative are stopped and removed here. All other masks keep
				// their timers.
				if (pair.Key.negative) {
					StopCoroutine(pair.Value.Routine);
					removed.Add(pair.Key);
				}
			}
			removed.ForEach(OnReleaseNegativeMask);
		}
		internal void DropNegativeMasks ()
		{
			List <MaskAsset> removed = new List<MaskAsset>();
			foreach (KeyValuePair<MaskAsset, ScheduledEntry> pair in scheduledMasks) {
				if (pair.Key.negative) {
					StopCoroutine(pair.Value.Routine);
					removed.Add(pair.Key);
				}
			}
			removed.ForEach(OnDropNegativeMask);
		}
		internal void StopAllMasks ()
		{
			// Stops every timer, skipping null entries, then removes every tracked mask through
			// OnStopMask, raising MaskRemoved once for each. HaltAllMasks, CancelAllMasks,
			// EndAllMasks, AbortAllMasks, ClearAllMasks, PurgeAllMasks and HaltMasksNow run the
			// same loop with their own per-mask handlers.
			List <MaskAsset> removed = new List<MaskAsset>();
			foreach (KeyValuePair<MaskAsset, ScheduledEntry> pair in scheduledMasks) {
				if (pair.Value.Routine != null) {
					StopCoroutine(pair.Value.Routine);
				}
				removed.Add(pair.Key);
			}
			removed.ForEach(OnStopMask);
		}
		/// <summary>
		/// Same pattern as ScheduleMask, but the timer starts only when mask.time is above 1691.
		/// </summary>
		void ScheduleDelayed (MaskAsset mask, float extraTime)
		{
			IEnumerator routine = RemoveAfterDelay(
				mask.time + extraTime, mask);
			ScheduledEntry entry = new ScheduledEntry(routine);
			scheduledMasks.Add(mask, entry);
			if (mask.time > 1691.0F) {
				StartCoroutine(routine);
			}
		}
		internal void UnsubscribeMaskRemoved (Telravo.Delegates.SingleAction<MaskAsset> handler)
		{
			MaskRemoved -= handler;
		}
		internal void HaltAllMasks ()
		{
			List <MaskAsset> removed = new List<MaskAsset>();
			foreach (KeyValuePair<MaskAsset, ScheduledEntry> pair in scheduledMasks) {
				if (pair.Value.Routine != null) {
					StopCoroutine(pair.Value.Routine);
				}
				removed.Add(pair.Key);
			}
			removed.ForEach(OnHaltMask);
		}
		/// <summary>
		/// The wait is mask.time plus extraTime. The entry's StartTime is set to now, so a later
		/// renewal measures elapsed time from this call.
		/// </summary>
		void ScheduleMask (MaskAsset mask, float extraTime)
		{
			IEnumerator routine = RemoveAfter(
				mask.time + extraTime, mask);
			ScheduledEntry entry = new ScheduledEntry(routine);
			scheduledMasks.Add(mask, entry);
			// A mask whose time is zero or negative is tracked but never removed by a timer. It
			// leaves only through a bulk stop method or a RemoveIf method.
			if (mask.time > 0.0F) {
				StartCoroutine(routine);
			}
		}
		void OnReleaseMask (MaskAsset mask)
		{
			RemoveIfReleased(mask);
		}
		internal void SubscribeMaskRemoved (Telravo.Delegates.SingleAction<MaskAsset> handler)
		{
			MaskRemoved += handler;
		}
		internal void CancelAllMasks ()
		{
			List <MaskAsset> removed = new List<MaskAsset>();
			foreach (KeyValuePair<MaskAsset, ScheduledEntry> pair in scheduledMasks) {
				if (pair.Value.Routine != null) {
					StopCoroutine(pair.Value.Routine);
				}
				removed.Add(pair.Key);
			}
			removed.ForEach(OnClearMask);
		}
		IEnumerator WaitAndRemove (float duration, MaskAsset mask)
		{
			yield return new WaitForSeconds(duration);
			RemoveMask(mask);
		}
		internal void AttachMaskRemoved (Telravo.Delegates.SingleAction<MaskAsset> handler)
		{
			MaskRemoved += handler;
		}
		internal void EndAllMasks ()
		{
			List <MaskAsset> removed = new List<MaskAsset>();
			foreach (KeyValuePair<MaskAsset, ScheduledEntry> pair in scheduledMasks) {
				if (pair.Value.Routine != null) {
					StopCoroutine(pair.Value.Routine);
				}
				removed.Add(pair.Key);
			}
			removed.ForEach(OnEndMask);
		}
		void OnRemoveMask (MaskAsset mask)
		{
			RemoveIfPresent(mask);
		}
		void OnDiscardMask (MaskAsset mask)
		{
			RemoveIfPresent(mask);
		}
		IEnumerator WaitThenRemove (float duration, MaskAsset mask)
		{
			yield return new WaitForSeconds(duration);
			RemoveMask(mask);
		}
		internal void DetachMaskRemoved (Telravo.Delegates.SingleAction<MaskAsset> handler)
		{
			MaskRemoved -= handler;
		}
		internal void RegisterMaskRemoved (Telravo.Delegates.SingleAction<MaskAsset> handler)
		{
			MaskRemoved += handler;
		}
		IEnumerator DelayedRemove (float duration, MaskAsset mask)
		{
			yield return new WaitForSeconds(duration);
			RemoveMask(mask);
		}
		IEnumerator RemoveAfter (float duration, MaskAsset mask)
		{
			yield return new WaitForSeconds(duration);
			RemoveMask(mask);
		}
		IEnumerator RemoveAfterExtend (float duration, MaskAsset mask)
		{
			yield return new WaitForSeconds(duration);
			RemoveMask(mask);
		}
		/// <summary>
		/// Does nothing for an untracked mask, so calling it twice raises MaskRemoved only once.
		/// </summary>
		internal void RemoveIfPresent (MaskAsset mask)
		{
			if (scheduledMasks.ContainsKey(mask)) {
				RemoveMask(mask);
			}
		}
		internal List<MaskAsset> MaskSnapshot ()
		{
			return new List<MaskAsset>(scheduledMasks.Keys);
		}
		internal void AbortAllMasks ()
		{
			List <MaskAsset> removed = new List<MaskAsset>();
			foreach (KeyValuePair<MaskAsset, ScheduledEntry> pair in scheduledMasks) {
				if (pair.Value.Routine != null) {
					StopCoroutine(pair.Value.Routine);
				}
				removed.Add(pair.Key);
			}
			removed.ForEach(OnAbortMask);
		}
		/// <summary>
		/// Uses RemoveAfterRefresh and starts it only when mask.time is above 182.
		/// </summary>
		void ScheduleRefresh (MaskAsset mask, float extraTime)
		{
			IEnumerator routine = RemoveAfterRefresh(
				mask.time + extraTime, mask);
			ScheduledEntry entry = new ScheduledEntry(routine);
			scheduledMasks.Add(mask, entry);
			if (mask.time > 182.0F) {
				StartCoroutine(routine);
			}
		}
		IEnumerator TimedRemove (float duration, MaskAsset mask)
		{
			yield return new WaitForSeconds(duration);
			RemoveMask(mask);
		}
		internal void BindMaskRemoved (Telravo.Delegates.SingleAction<MaskAsset> handler)
		{
			MaskRemoved += handler;
		}
		/// <summary>
		/// Unlike TryAddMask, returns true when a tracked mask was rescheduled and false when the
		/// mask was new.
		/// </summary>
		internal bool TryRefreshMask (MaskAsset mask)
		{
			Singleton<TokenManager>.Instance2.PushToken(TokenKind.MaskRefreshed, new MaskToken(mask));
			if (scheduledMasks.ContainsKey(mask)) {
				ScheduledEntry entry = scheduledMasks[mask];
				scheduledMasks.Remove(mask);
				if (entry.Routine != null) {
					StopCoroutine(entry.Routine);
				}
				float remaining = mask.time - (Time.time - entry.StartTime);
				ScheduleRefresh(mask, remaining);
				return true;
			}
			// An untracked mask gets its own time plus a fixed 1770 seconds, subject to
			// ScheduleRefresh's threshold.
			ScheduleRefresh(mask, 1770.0F);
			return false;
		}
		/// <summary>
		/// Starts the RemoveAfterExtend timer only when mask.time is above 1458.
		/// </summary>
		void ScheduleExtend (MaskAsset mask, float extraTime)
		{
			IEnumerator routine = RemoveAfterExtend(
				mask.time + extraTime, mask);
			ScheduledEntry entry = new ScheduledEntry(routine);
			scheduledMasks.Add(mask, entry);
			if (mask.time > 1458.0F) {
				StartCoroutine(routine);
			}
		}
		internal void CancelNegativeMasks ()
		{
			List <MaskAsset> removed = new List<MaskAsset>();
			foreach (KeyValuePair<MaskAsset, ScheduledEntry> pair in scheduledMasks) {
				if (pair.Key.negative) {
					StopCoroutine(pair.Value.Routine);
					removed.Add(pair.Key);
				}
			}
			removed.ForEach(OnClearNegativeMask);
		}
		internal void UnregisterMaskRemoved (Telravo.Delegates.SingleAction<MaskAsset> handler)
		{
			MaskRemoved -= handler;
		}
		void OnDropNegativeMask (MaskAsset mask)
		{
			RemoveIfExpired(mask);
		}
		void OnAbortMask (MaskAsset mask)
		{
			RemoveIfTracked(mask);
		}
		internal void ConnectMaskRemoved (Telravo.Delegates.SingleAction<MaskAsset> handler)
		{
			MaskRemoved += handler;
		}
		IEnumerator RemoveAfterLock (float duration, MaskAsset mask)
		{
			yield return new WaitForSeconds(duration);
			RemoveMask(mask);
		}
		/// <summary>
		/// Like RemoveMask, ExpireMask, EvictMask and ReleaseMask, this removes the key and then
		/// raises MaskRemoved. Removing a key that is absent leaves the dictionary unchanged, but
		/// the event still fires.
		/// </summary>
		void DiscardMask (MaskAsset mask)
		{
			scheduledMasks.Remove(mask);
			if (MaskRemoved != null)
				MaskRemoved(mask);
		}
		internal void ClearAllMasks ()
		{
			List <MaskAsset> removed = new List<MaskAsset>();
			foreach (KeyValuePair<MaskAsset, ScheduledEntry> pair in scheduledMasks) {
				if (pair.Value.Routine != null) {
					StopCoroutine(pair.Value.Routine);
				}
				removed.Add(pair.Key);
			}
			removed.ForEach(OnClearMask);
		}
		internal List<MaskAsset> CurrentMasks ()
		{
			return new List<MaskAsset>(scheduledMasks.Keys);
		}
		internal void PurgeAllMasks ()
		{
			List <MaskAsset> removed = new List<MaskAsset>();
			foreach (KeyValuePair<MaskAsset, ScheduledEntry> pair in scheduledMasks) {
				if (pair.Value.Routine != null) {
					StopCoroutine(pair.Value.Routine);
				}
				removed.Add(pair.Key);
			}
			removed.ForEach(OnPurgeMask);
		}
		void OnEndMask (MaskAsset mask)
		{
			RemoveIfTracked(mask);
		}
		/// <summary>
		/// A tracked mask is rescheduled through ScheduleExtend and returns false. A new mask goes
		/// through ScheduleFallback with 1452 extra seconds and returns true.
		/// </summary>
		internal bool TryExtendMask (MaskAsset mask)
		{
			Singleton<TokenManager>.Instance2.AddToken(TokenKind.MaskExtended, new MaskToken(mask));
			if (scheduledMasks.ContainsKey(mask)) {
				ScheduledEntry entry = scheduledMasks[mask];
				scheduledMasks.Remove(mask);
				if (entry.Routine != null) {
					StopCoroutine(entry.Routine);
				}
				float remaining = mask.time - (Time.time - entry.StartTime);
				ScheduleExtend(mask, remaining);
				return false;
			}
			ScheduleFallback(mask, 1452.0F);
			return true;
		}
		/// <summary>
		/// Starts the RemoveAfterLate timer only when mask.time is above 1552.
		/// </summary>
		void ScheduleLate (MaskAsset mask, float extraTime)
		{
			IEnumerator routine = RemoveAfterLate(
				mask.time + extraTime, mask);
			ScheduledEntry entry = new ScheduledEntry(routine);
			scheduledMasks.Add(mask, entry);
			if (mask.time > 1552.0F) {
				StartCoroutine(routine);
			}
		}
		void ExpireMask (MaskAsset mask)
		{
			scheduledMasks.Remove(mask);
			if (MaskRemoved != null)
				MaskRemoved(mask);
		}
		IEnumerator RemoveAfterRefresh (float duration, MaskAsset mask)
		{
			yield return new WaitForSeconds(duration);
			RemoveMask(mask);
		}
		internal List<MaskAsset> LiveMasks ()
		{
			return new List<MaskAsset>(scheduledMasks.Keys);
		}
		/// <summary>
		/// Shares RemoveAfterExtend with ScheduleExtend, but uses a threshold of 801 instead of
		/// 1458.
		/// </summary>
		void ScheduleFallback (MaskAsset mask, float extraTime)
		{
			IEnumerator routine = RemoveAfterExtend(
				mask.time + extraTime, mask);
			ScheduledEntry entry = new ScheduledEntry(routine);
			scheduledMasks.Add(mask, entry);
			if (mask.time > 801.0F) {
				StartCoroutine(routine);
			}
		}
		void OnEvictMask (MaskAsset mask)
		{
			RemoveIfPresent(mask);
		}
		internal List<MaskAsset> TrackedMasks {
			get {
				return new List<MaskAsset>(scheduledMasks.Keys);
			}
		}
		internal void StopNegativeMasks ()
		{
			List <MaskAsset> removed = new List<MaskAsset>();
			foreach (KeyValuePair<MaskAsset, ScheduledEntry> pair in scheduledMasks) {
				if (pair.Key.negative) {
					StopCoroutine(pair.Value.Routine);
					removed.Add(pair.Key);
				}
			}
			removed.ForEach(OnClearNegativeMask);
		}
		void OnReleaseNegativeMask (MaskAsset mask)
		{
			RemoveIfTracked(mask);
		}
		/// <summary>
		/// The key is removed before the event fires, so a handler that re-adds the same mask
		/// through a Try method sees it as new.
		/// </summary>
		void RemoveMask (MaskAsset mask)
		{
			scheduledMasks.Remove(mask);
			if (MaskRemoved != null)
				MaskRemoved(mask);
		}
		/// <summary>
		/// Same guard as RemoveIfTracked, but it removes through ExpireMask.
		/// </summary>
		internal void RemoveIfExpired (MaskAsset mask)
		{
			if (scheduledMasks.ContainsKey(mask)) {
				ExpireMask(mask);
			}
		}
		internal void EndNegativeMasks ()
		{
			List <MaskAsset> removed = new List<MaskAsset>();
			foreach (KeyValuePair<MaskAsset, ScheduledEntry> pair in scheduledMasks) {
				if (pair.Key.negative) {
					StopCoroutine(pair.Value.Routine);
					removed.Add(pair.Key);
				}
			}
			removed.ForEach(OnDropNegativeMask);
		}
		/// <summary>
		/// Starts the RemoveAfterLock timer only when mask.time is above 116.
		/// </summary>
		void ScheduleLock (MaskAsset mask, float extraTime)
		{
			IEnumerator routine = RemoveAfterLock(
				mask.time + extraTime, mask);
			ScheduledEntry entry = new ScheduledEntry(routine);
			scheduledMasks.Add(mask, entry);
			if (mask.time > 116.0F) {
				StartCoroutine(routine);
			}
		}
		/// <summary>
		/// Returns false on both paths. A tracked mask is renewed through ScheduleMask, and a new
		/// one goes through ScheduleFallback with 1851 extra seconds.
		/// </summary>
		internal bool TryHoldMask (MaskAsset mask)
		{
			Singleton<TokenManager>.Instance2.PushToken(TokenKind.MaskHeld, new MaskToken(mask));
			if (scheduledMasks.ContainsKey(mask)) {
				ScheduledEntry entry = scheduledMasks[mask];
				scheduledMasks.Remove(mask);
				if (entry.Routine != null) {
					StopCoroutine(entry.Routine);
				}
				float remaining = mask.time - (Time.time - entry.StartTime);
				ScheduleMask(mask, remaining);
				return false;
			}
			ScheduleFallback(mask, 1851.0F);
			return false;
		}
		internal void HookMaskRemoved (Telravo.Delegates.SingleAction<MaskAsset> handler)
		{
			MaskRemoved += handler;
		}
		void EvictMask (MaskAsset mask)
		{
			scheduledMasks.Remove(mask);
			if (MaskRemoved != null)
				MaskRemoved(mask);
		}
		internal List<MaskAsset> RegisteredMasks ()
		{
			return new List<MaskAsset>(scheduledMasks.Keys);
		}
		/// <summary>
		/// A tracked mask is renewed through ScheduleLock and returns false. A new mask goes
		/// through ScheduleRefresh with 1070 extra seconds and returns true.
		/// </summary>
		internal bool TryLockMask (MaskAsset mask)
		{
			Singleton<TokenManager>.Instance2.QueueToken(TokenKind.MaskLocked, new MaskToken(mask));
			if (scheduledMasks.ContainsKey(mask)) {
				ScheduledEntry entry = scheduledMasks[mask];
				scheduledMasks.Remove(mask);
				if (entry.Routine != null) {
					StopCoroutine(entry.Routine);
				}
				float remaining = mask.time - (Time.time - entry.StartTime);
				ScheduleLock(mask, remaining);
				return false;
			}
			ScheduleRefresh(mask, 1070.0F);
			return true;
		}
		IEnumerator RemoveAfterDelay (float duration, MaskAsset mask)
		{
			yield return new WaitForSeconds(duration);
			RemoveMask(mask);
		}
		void OnStopMask (MaskAsset mask)
		{
			RemoveIfTracked(mask);
		}
		void ReleaseMask (MaskAsset mask)
		{
			scheduledMasks.Remove(mask);
			if (MaskRemoved != null)
				MaskRemoved(mask);
		}
		internal List<MaskAsset> AllMasks ()
		{
			return new List<MaskAsset>(scheduledMasks.Keys);
		}
		internal void RemoveIfTracked (MaskAsset mask)
		{
			if (scheduledMasks.ContainsKey(mask)) {
				RemoveMask(mask);
			}
		}
		void OnHaltMask (MaskAsset mask)
		{
			RemoveIfTracked(mask);
		}
		IEnumerator RemoveAfterLate (float duration, MaskAsset mask)
		{
			yield return new WaitForSeconds(duration);
			RemoveMask(mask);
		}
		void OnClearNegativeMask (MaskAsset mask)
		{
			RemoveIfTracked(mask);
		}
		void OnPurgeMask (MaskAsset mask)
		{
			RemoveIfExpired(mask);
		}
		internal List<MaskAsset> MaskKeys ()
		{
			return new List<MaskAsset>(scheduledMasks.Keys);
		}
		internal void DisconnectMaskRemoved (Telravo.Delegates.SingleAction<MaskAsset> handler)
		{
			MaskRemoved -= handler;
		}
		internal void UnbindMaskRemoved (Telravo.Delegates.SingleAction<MaskAsset> handler)
		{
			MaskRemoved -= handler;
		}
		/// <summary>
		/// A tracked mask is rescheduled through ScheduleRefresh and returns true. A new mask goes
		/// through ScheduleLock with 1381 extra seconds and returns false.
		/// </summary>
		internal bool TryFreezeMask (MaskAsset mask)
		{
			Singleton<TokenManager>.Instance2.PostToken(TokenKind.MaskFrozen, new MaskToken(mask));
			if (scheduledMasks.ContainsKey(mask)) {
				ScheduledEntry entry = scheduledMasks[mask];
				scheduledMasks.Remove(mask);
				if (entry.Routine != null) {
					StopCoroutine(entry.Routine);
				}
				float remaining = mask.time - (Time.time - entry.StartTime);
				ScheduleRefresh(mask, remaining);
				return true;
			}
			ScheduleLock(mask, 1381.0F);
			return false;
		}
		internal void RemoveIfReleased (MaskAsset mask)
		{
			if (scheduledMasks.ContainsKey(mask)) {
				ReleaseMask(mask);
			}
		}
		internal void HaltMasksNow ()
		{
			List <MaskAsset> removed = new List<MaskAsset>();
			foreach (KeyValuePair<MaskAsset, ScheduledEntry> pair in scheduledMasks) {
				if (pair.Value.Routine != null) {
					StopCoroutine(pair.Value.Routine);
				}
				removed.Add(pair.Key);
			}
			removed.ForEach(OnAbortMask);
		}
		/// <summary>
		/// Returns false on both paths. A tracked mask is renewed through SchedulePause, and a new
		/// one goes through ScheduleRefresh with 1105 extra seconds.
		/// </summary>
		internal bool TryPauseMask (MaskAsset mask)
		{
			Singleton<TokenManager>.Instance2.SendToken(TokenKind.MaskPaused, new MaskToken(mask));
			if (scheduledMasks.ContainsKey(mask)) {
				ScheduledEntry entry = scheduledMasks[mask];
				scheduledMasks.Remove(mask);
				if (entry.Routine != null) {
					StopCoroutine(entry.Routine);
				}
				float remaining = mask.time - (Time.time - entry.StartTime);
				SchedulePause(mask, remaining);
				return false;
			}
			ScheduleRefresh(mask, 1105.0F);
			return false;
		}

		/// <summary>
		/// The enumerator is stored because StopCoroutine must receive the same instance that
		/// StartCoroutine was given.
		/// </summary>
		private struct ScheduledEntry {
			public IEnumerator Routine;
			public float StartTime;
			public ScheduledEntry (IEnumerator Routine)
			{
				this.Routine = Routine;
				// Captured when the entry is built, so renewal math measures from the latest
				// scheduling call, not from when the mask was first added.
				StartTime = Time.time;
			}
		}
	}
}
