/*
 * A LevelUpTimerObject for a GateAsset, built with a group condition, a fixed key and an empty
 * timer name. IsInProgress and GetRemainingTime wrap the base timer queries. Each lifecycle hook
 * first runs one base step (MarkComplete, OnPreSave or IHJKCLJPEJF) and then one snapshot call
 * (SaveSnapshot, CloneSnapshot or CaptureSnapshot). That snapshot call is guarded either by gate
 * being null or by GetPreviousSnapshot returning null.
 */
using System;
using UnityEngine;
using Telravo.Soomla;
using Telravo.LevelUp;
using Defense.Core.Assets;


namespace Defense.LevelUp {
	public class GateTimerObject : LevelUpTimerObject{
		/// <summary>
		/// Decrypted once when the type is initialized and shared by every instance as the key
		/// passed to the base constructor.
		/// </summary>
		public static readonly string ObjectKey = LiteralDecryptor.Decrypt.DecryptLiteral(new byte[] {176, 30, 33, 71, 78, 78}, true);

		/// <summary>
		/// Unlike the chest timer, this one passes its group condition to the base and uses an
		/// empty timer name.
		/// </summary>
		public GateTimerObject(StorageManager storageManager, GateAsset asset, ObjectGroupCondition condition, TimeSpan duration) : base( storageManager, asset, duration, ObjectKey, condition, string.Empty){}

		/// <summary>
		/// True once the timer has started and until IsCompleted(false) reports completion.
		/// </summary>
		public bool IsInProgress () { return IsStarted () && !IsCompleted (false); }
		public TimeSpan GetRemainingTime () { return GetTimeLeft (); }

		protected override void OnCompleteStarted () {
			base.MarkComplete ();
			if(gate == null)
				SaveSnapshot ();
		}
		
		/// <summary>
		/// OnCompleteStarted overrides a base member, while this hook and those below are declared
		/// virtual here so that subclasses can replace them.
		/// </summary>
		protected virtual void OnSkipCompleted () {
			base.OnPreSave ();
			if(gate == null)
				SaveSnapshot ();
		}
		
		protected virtual void OnRefreshCompleted () {
			base.OnPreSave ();
			if(gate == null)
				SaveSnapshot ();
		}
		
		/// <summary>
		/// This hook and the collect and cancel-completed ones test GetPreviousSnapshot instead of
		/// gate, so whether they run depends on snapshot state, not on the condition.
		/// </summary>
		protected virtual void OnUnlockCompleted () {
			base.IHJKCLJPEJF ();
			if(GetPreviousSnapshot () == null)
				base.CaptureSnapshot ();
		}
		
		/// <summary>
		/// The expire and unlock hooks use the IHJKCLJPEJF base step in place of OnPreSave or
		/// MarkComplete.
		/// </summary>
		protected virtual void OnExpireStarted () {
			base.IHJKCLJPEJF ();
			if(gate == null)
				CloneSnapshot ();
		}
		
		protected virtual void OnExpireCompleted () {
			base.IHJKCLJPEJF ();
			if(gate == null)
				SaveSnapshot ();
		}
		
		protected virtual void OnUnlockStarted () {
			base.IHJKCLJPEJF ();
			if(gate == null)
				base.CaptureSnapshot ();
		}
		
		protected virtual void OnRefreshStarted () {
			base.MarkComplete ();
			if(gate == null)
				SaveSnapshot ();
		}

		protected virtual void OnCollectStarted () {
			base.OnPreSave ();
			if(GetPreviousSnapshot () == null)
				CloneSnapshot ();
		}

		protected virtual void OnCollectCompleted () {
			base.OnPreSave ();
			if(GetPreviousSnapshot () == null)
				SaveSnapshot ();
		}

		protected virtual void OnSkipStarted () {
			base.OnPreSave ();
			if(gate == null)
				CloneSnapshot ();
		}

		protected virtual void OnCancelStarted () {
			base.OnPreSave ();
			if(gate == null)
				SaveSnapshot ();
		}

		protected virtual void OnCancelCompleted () {
			base.OnPreSave ();
			if(GetPreviousSnapshot () == null)
				SaveSnapshot ();
		}
	}
}
