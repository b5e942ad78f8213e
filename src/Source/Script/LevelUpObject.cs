/*
 * Holds three saved flags (complete, database, asnew) for one Scriptable asset, plus an optional
 * ConditionBase gate. Setter methods change a flag only when its value differs. The completion
 * setters also fire OnComplete and queue a LevelUpEventManager event, while the database setters
 * fire OnDataBaseUnlock; each then writes through one of the base save methods. A shallow snapshot
 * made with MemberwiseClone lets the query methods answer from the captured state when they are
 * called with useSnapshot true. Static helpers build string keys by joining a prefix and a suffix
 * around a fixed middle part.
 */
using System;
using Telravo.LevelUp;
using Telravo.Serialized;
using Telravo.Soomla;
using UnityEngine;
using UnityEngine.Events;

namespace Telravo.LevelUp
{
	[Serializable]
	public class LevelUpObject : PersistentRecord
	{
		/// <summary>
		/// Set to true by the completion methods; nothing in this class sets it back to false.
		/// </summary>
		[SerializeField]
		private bool complete;

		/// <summary>
		/// For assets whose onDataBase is false, this is also forced by OnPreSave, OnPostSave and
		/// OnDatabaseLost.
		/// </summary>
		[SerializeField]
		private bool database;

		[SerializeField]
		private bool asnew;

		/// <summary>
		/// Shallow copy taken by CaptureSnapshot, SaveSnapshot or CloneSnapshot. While it is null,
		/// every useSnapshot query reads the live fields instead.
		/// </summary>
		[NonSerialized]
		private LevelUpObject lastObjectHash;

		[NonSerialized]
		private Scriptable asset;

		/// <summary>
		/// Assign only through SetGateBinding or SetGateWithListener, so that the Completed
		/// listener is attached.
		/// </summary>
		[NonSerialized]
		private ConditionBase _gate;

		/// <summary>
		/// Saves only when the flag actually changes, so repeated calls write nothing.
		/// </summary>
		public void MarkNotNew()
		{
			if (asnew)
			{
				asnew = false;
				SaveToNew();
			}
		}

		public void QueueLoadEvent()
		{
			Singleton<LevelUpEventManager>.Instance2.AddEventToStack(this, LevelUpEventKind.Load);
		}

		/// <summary>
		/// Removes every listener on the old gate's Completed event before switching, so the old
		/// condition no longer calls OnGateTriggered. A null condition leaves the object with no
		/// gate.
		/// </summary>
		protected void SetGateWithListener(ConditionBase condition)
		{
			if (_gate != null)
			{
				_gate.Completed.RemoveAllListeners();
			}
			_gate = condition;
			if (_gate != null)
			{
				_gate.Completed.AddListener(new UnityAction(OnGateTriggered));
			}
		}

		/// <summary>
		/// Example: capture a snapshot while complete is false, then call MarkComplete.
		/// IsCompleted(true) now returns false and IsCompleted(false) returns true.
		/// </summary>
		public bool IsCompleted(bool useSnapshot)
		{
			if (lastObjectHash != null && useSnapshot)
			{
				return lastObjectHash.complete;
			}
			return complete;
		}

		public bool IsInDatabase(bool useSnapshot)
		{
			if (lastObjectHash != null && useSnapshot)
			{
				return lastObjectHash.database;
			}
			return database;
		}

		/// <summary>
		/// Does nothing when database is already false, so OnDataBaseUnlock does not fire twice.
		/// With markNew true it also sets asnew through MarkNew before saving.
		/// </summary>
		public void ClearDatabaseFlag(bool markNew)
		{
			if (database)
			{
				database = false;
				if (markNew)
				{
					MarkNew();
				}
				OnDataBaseUnlock.Invoke();
				SaveToPersistedValue();
			}
		}

		/// <summary>
		/// Example: prefix "a" and suffix "b" give "aLoad Gameb".
		/// </summary>
		public static string BuildLoadGameKey(string prefix, string suffix)
		{
			return prefix + "Load Game" + suffix;
		}

		public bool GetNewFlag()
		{
			return asnew;
		}

		protected void SetGateBinding(ConditionBase condition)
		{
			if (_gate != null)
			{
				_gate.Completed.RemoveAllListeners();
			}
			_gate = condition;
			if (_gate != null)
			{
				_gate.Completed.AddListener(new UnityAction(OnGateTriggered));
			}
		}

		public bool GetIsNew()
		{
			return asnew;
		}

		public void MarkNew()
		{
			if (!asnew)
			{
				asnew = true;
				SaveToNew();
			}
		}

		/// <summary>
		/// Unlike ClearDatabaseFlag, a markNew of true here clears asnew through MarkNotNew, and
		/// the result is written with SaveToSource.
		/// </summary>
		public void ClearDatabaseAndRefresh(bool markNew)
		{
			if (database)
			{
				database = false;
				if (markNew)
				{
					MarkNotNew();
				}
				OnDataBaseUnlock.Invoke();
				SaveToSource();
			}
		}

		public void SetDatabaseFlag(bool markNew)
		{
			if (!database)
			{
				database = true;
				if (markNew)
				{
					MarkNew();
				}
				OnDataBaseUnlock.Invoke();
				SaveToLocal();
			}
		}

		public ConditionBase GetGateValue()
		{
			return _gate;
		}

		/// <summary>
		/// The clone copies the flag values but shares the asset, _gate and both event objects. It
		/// also keeps the previous snapshot reference.
		/// </summary>
		public void CaptureSnapshot()
		{
			lastObjectHash = MemberwiseClone() as LevelUpObject;
		}

		public bool IsInDatabaseSnapshot(bool useSnapshot)
		{
			if (lastObjectHash != null && useSnapshot)
			{
				return lastObjectHash.database;
			}
			return database;
		}

		public Scriptable GetValueText()
		{
			return asset;
		}

		public static string BuildParentKey(string prefix, string suffix)
		{
			return prefix + "parent" + suffix;
		}

		public void QueueDeferredEvent()
		{
			Singleton<LevelUpEventManager>.Instance2.AddEventToStack(this, LevelUpEventKind.Deferred);
		}

		internal CompletionEvent OnComplete = new CompletionEvent();

		internal CompletionEvent OnDataBaseUnlock = new CompletionEvent();

		public bool AsNew => asnew;

		/// <summary>
		/// Gives no storage, the key "Null" and no gate, so gate checks treat the object as
		/// ungated.
		/// </summary>
		public LevelUpObject(Scriptable scriptable)
			: base(null, "Null")
		{
			asset = scriptable;
		}

		/// <summary>
		/// Sets complete to true and queues GradeReady through EnqueueEventFromSource. It calls
		/// base.SaveToCache explicitly, because this class declares its own SaveToCache, which only
		/// returns the asset.
		/// </summary>
		public void MarkIncomplete()
		{
			if (!complete)
			{
				complete = true;
				Singleton<LevelUpEventManager>.Instance2.EnqueueEventFromSource(this, LevelUpEventKind.GradeReady);
				OnComplete.Invoke();
				base.SaveToCache();
			}
		}

		/// <summary>
		/// Runs from the gate's Completed event. It queues ChoiceReady and saves, and does not
		/// touch any flag.
		/// </summary>
		public void OnGateTriggered()
		{
			Singleton<LevelUpEventManager>.Instance2.AddEventToStack(this, LevelUpEventKind.ChoiceReady);
			SaveToNew();
		}

		/// <summary>
		/// Example: prefix "hero" and asset id "7" give the key "hero-7". Assigning the gate
		/// property attaches the Completed listener. A null scriptable throws when its id is read.
		/// </summary>
		public LevelUpObject(StorageManager storage, Scriptable scriptable, ConditionBase condition, string prefix)
			: base(storage, BuildSeparatedKey(prefix, scriptable.id))
		{
			asset = scriptable;
			gate = condition;
		}

		public void ClearSnapshot()
		{
			lastObjectHash = null;
		}

		/// <summary>
		/// Refreshes ObjectHelper before queuing CardsReady.
		/// </summary>
		public virtual void OnReset2()
		{
			ObjectHelper.Refresh();
			Singleton<LevelUpEventManager>.Instance2.AddEventToStack(this, LevelUpEventKind.CardsReady);
		}

		public void ReapplyNew()
		{
			if (!asnew)
			{
				asnew = true;
				SaveToNew();
			}
		}

		public void SetDatabaseAndRefresh(bool markNew)
		{
			if (!database)
			{
				database = true;
				if (markNew)
				{
					MarkNew();
				}
				OnDataBaseUnlock.Invoke();
				SaveToNew();
			}
		}

		/// <summary>
		/// A missing gate counts as open here and in IsGateOpenDefault. IsGateOpenStrict and
		/// IsGateOpenByHandle return false instead.
		/// </summary>
		public bool IsGateOpen(bool useSnapshot)
		{
			if (GetGateValue() == null)
			{
				return true;
			}
			return GetGateHandle().Evaluate(useSnapshot);
		}

		/// <summary>
		/// The middle part comes from LiteralDecryptor on every call rather than from a literal.
		/// </summary>
		public static string AppendDecryptedLiteral(string prefix, string suffix)
		{
			return prefix + LiteralDecryptor.Decrypt.DecryptLiteral(new byte[128]
			{
				163, 57, 57, 208, 196, 240, 66, 244, 32, 101,
				236, 103, 197, 116, 59, 178, 183, 108, 175, 190,
				49, 126, 220, 255, 223, 153, 24, 235, 171, 231,
				40, 125, 97, 46, 146, 174, 225, 154, 28, 117,
				32, 14, 77, 241, 43, 0, 101, 153, 232, 166,
				37, 3, 118, 165, 12, 168, 209, 204, 85, 40,
				154, 77, 209, 142, 62, 192, 228, 52, 133, 136,
				218, 113, 59, 243, 81, 231, 113, 213, 14, 84,
				17, 167, 253, 210, 2, 168, 151, 25, 97, 145,
				215, 221, 212, 9, 135, 223, 56, 73, 80, 76,
				250, 16, 249, 237, 16, 30, 111, 40, 191, 93,
				188, 88, 194, 57, 152, 232, 221, 4, 150, 48,
				129, 63, 72, 167, 104, 30, 172, 78
			}, findClearText: true) + suffix;
		}

		/// <summary>
		/// Unlike the GradeReady variants, this queues ChoiceReady through EnqueueEventOfKind and
		/// persists with SaveToStorage.
		/// </summary>
		public void MarkComplete()
		{
			if (!complete)
			{
				complete = true;
				Singleton<LevelUpEventManager>.Instance2.EnqueueEventOfKind(this, LevelUpEventKind.ChoiceReady);
				OnComplete.Invoke();
				SaveToStorage();
			}
		}

		public static string BuildBwdKey(string prefix, string suffix)
		{
			return prefix + "bwd" + suffix;
		}

		public LevelUpObject()
			: base(null, "Null")
		{
		}

		public static string BuildWeaponListKey(string prefix, string suffix)
		{
			return prefix + "список сломанного оружия не должен быть пустым" + suffix;
		}

		public void SaveSnapshot()
		{
			lastObjectHash = MemberwiseClone() as LevelUpObject;
		}

		public Scriptable SaveToCache()
		{
			return asset;
		}

		/// <summary>
		/// Queues GradeReady onto the stack. MarkIncompleteAndNotify does the same through
		/// EnqueueEventImmediate.
		/// </summary>
		public void MarkCompleteAndNotify()
		{
			if (!complete)
			{
				complete = true;
				Singleton<LevelUpEventManager>.Instance2.AddEventToStack(this, LevelUpEventKind.GradeReady);
				OnComplete.Invoke();
				SaveToNew();
			}
		}

		public void RemoveLoadEvent()
		{
			Singleton<LevelUpEventManager>.Instance2.EnqueueEventDeferred(this, LevelUpEventKind.Load);
		}

		/// <summary>
		/// Returns the current snapshot, or null if none has been taken or it has been cleared.
		/// </summary>
		public LevelUpObject OnReset()
		{
			return lastObjectHash;
		}

		public void MarkIncompleteAndNotify()
		{
			if (!complete)
			{
				complete = true;
				Singleton<LevelUpEventManager>.Instance2.EnqueueEventImmediate(this, LevelUpEventKind.GradeReady);
				OnComplete.Invoke();
				SaveToNew();
			}
		}

		public Scriptable GetStoredText()
		{
			return asset;
		}

		public bool IsCompletedOrSnapshot(bool useSnapshot)
		{
			if (lastObjectHash != null && useSnapshot)
			{
				return lastObjectHash.complete;
			}
			return complete;
		}

		public bool GetNewState()
		{
			return asnew;
		}

		public bool IsCompletedSnapshot(bool useSnapshot)
		{
			if (lastObjectHash != null && useSnapshot)
			{
				return lastObjectHash.complete;
			}
			return complete;
		}

		public void ResetSnapshot()
		{
			lastObjectHash = null;
		}

		public ConditionBase GetGateHandle()
		{
			return _gate;
		}

		/// <summary>
		/// Used by the storage constructor to form the record key.
		/// </summary>
		public static string BuildSeparatedKey(string prefix, string suffix)
		{
			return prefix + "-" + suffix;
		}

		public bool IsGateOpenDefault(bool useSnapshot)
		{
			if (gate == null)
			{
				return true;
			}
			return gate.Evaluate(useSnapshot);
		}

		public Scriptable GetCachedValue()
		{
			return asset;
		}

		public Scriptable GetLinkedAsset()
		{
			return asset;
		}

		public Scriptable GetScriptable()
		{
			return asset;
		}

		public void SetDatabaseAndClearNew(bool markNew)
		{
			if (!database)
			{
				database = true;
				if (markNew)
				{
					MarkNotNew();
				}
				OnDataBaseUnlock.Invoke();
				SaveToSource();
			}
		}

		/// <summary>
		/// The protected setter goes through SetGateBinding, so subclasses that replace the gate
		/// also move the listener.
		/// </summary>
		public ConditionBase gate
		{
			get
			{
				return GetGateValue();
			}
			protected set
			{
				SetGateBinding(value);
			}
		}

		public bool IsGateOpenStrict(bool useSnapshot)
		{
			if (GetGateValue() == null)
			{
				return false;
			}
			return gate.Evaluate(useSnapshot);
		}

		public bool CheckCompletedState(bool useSnapshot)
		{
			if (lastObjectHash != null && useSnapshot)
			{
				return lastObjectHash.complete;
			}
			return complete;
		}

		public void ClearNewIfSet()
		{
			if (asnew)
			{
				asnew = false;
				SaveToNew();
			}
		}

		/// <summary>
		/// Runs only when asset.onDataBase is false, setting database back to false. Calling it
		/// with a null asset, as the parameterless constructor leaves it, throws.
		/// </summary>
		protected override void OnPostSave()
		{
			if (!asset.onDataBase)
			{
				database = false;
			}
		}

		/// <summary>
		/// Runs only when asset.onDataBase is false and forces database to true; OnPostSave
		/// reverses this.
		/// </summary>
		protected override void OnPreSave()
		{
			if (!asset.onDataBase)
			{
				database = true;
			}
		}

		/// <summary>
		/// Same check as ReapplyNew but saves through SaveToPersistedValue.
		/// </summary>
		public void ReapplyNewAndRefresh()
		{
			if (!asnew)
			{
				asnew = true;
				SaveToPersistedValue();
			}
		}

		/// <summary>
		/// Same rule as OnPostSave, but subclasses can override it.
		/// </summary>
		protected virtual void OnDatabaseLost()
		{
			if (!asset.onDataBase)
			{
				database = false;
			}
		}

		/// <summary>
		/// Discards the snapshot, with the same effect as ClearSnapshot and ResetSnapshot.
		/// </summary>
		public void GetLocalValue()
		{
			lastObjectHash = null;
		}

		/// <summary>
		/// Refreshes ObjectHelper, then queues ChoiceReady.
		/// </summary>
		public virtual void OnUpdateRequested()
		{
			ObjectHelper.Refresh();
			Singleton<LevelUpEventManager>.Instance2.AddEventToStack(this, LevelUpEventKind.ChoiceReady);
		}

		public bool IsGateOpenByHandle(bool useSnapshot)
		{
			if (GetGateValue() == null)
			{
				return false;
			}
			return GetGateHandle().Evaluate(useSnapshot);
		}

		public void QueueDeferredEventCopy()
		{
			Singleton<LevelUpEventManager>.Instance2.AddEventToStack(this, LevelUpEventKind.Deferred);
		}

		public static string BuildSkilltreeSlotKey(string prefix, string suffix)
		{
			return prefix + "HeroSkilltreeSlot" + suffix;
		}

		/// <summary>
		/// Replaces any earlier snapshot with a fresh shallow copy.
		/// </summary>
		public void CloneSnapshot()
		{
			lastObjectHash = MemberwiseClone() as LevelUpObject;
		}

		public LevelUpObject GetPreviousSnapshot()
		{
			return lastObjectHash;
		}

		/// <summary>
		/// Falls back to the live flag when no snapshot exists, even if useSnapshot is true.
		/// </summary>
		public bool GetDatabaseState(bool useSnapshot)
		{
			if (lastObjectHash != null && useSnapshot)
			{
				return lastObjectHash.database;
			}
			return database;
		}
	}
}
