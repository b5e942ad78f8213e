/*
 * Keeps an object's serializable fields as JSON in a StorageAsset under a key. The Save methods
 * serialize the object and hand the text to a StorageAsset write method, and the getters return
 * the asset's stored or read-back strings. When the asset raises OnSaveValue, the stored JSON is
 * copied back into the fields, and OnPreSave runs one frame later through a coroutine.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Events;
namespace Telravo.Soomla
{
	public class PersistentRecord
	{
		/// <summary>
		/// Marked NonSerialized so the asset is left out of the record's own JSON. It stays null
		/// when the constructor gets null storage.
		/// </summary>
		[NonSerialized]
		public StorageAsset Asset;
		protected virtual void OnPreLoad()
		{
		}
		private string SerializeToJson()
		{
			// JsonUtility writes only the fields it serializes, so the Asset reference never
			// enters the text.
			return JsonUtility.ToJson(this);
		}
		private IEnumerator NotifyLoadedNextFrame()
		{
			// Yielding null waits one frame before the hook runs.
			yield return null;
			OnPreSave();
		}
		public virtual string ReadStoredValue()
		{
			return Asset.ReadValueBox();
		}
		internal void SaveToStorage()
		{
			// Every Save method returns without writing when no asset exists, but the getters have
			// no such check and throw NullReferenceException instead.
			if (Asset == null)
			{
				return;
			}
			Asset.SetValueAndSave(SerializeToJson());
		}
		internal void SaveToPersisted()
		{
			if (Asset == null)
			{
				return;
			}
			Asset.AssignAndSyncValue(SerializeToJson());
		}
		public virtual string GetValue()
		{
			return Asset.Value;
		}
		public virtual string GetPersistedValue()
		{
			return Asset.ReadValueTag();
		}
		public override string ToString()
		{
			return Asset.Value;
		}
		protected virtual void OnPostLoad()
		{
		}
		public virtual string GetStoredJson()
		{
			return Asset.ReadValueText();
		}
		public virtual string GetCurrentValue()
		{
			return Asset.Value;
		}
		protected virtual void OnPreSave()
		{
		}
		public virtual string GetSourceValue()
		{
			return Asset.ReadValueTag();
		}
		public virtual string GetLocalValue()
		{
			return Asset.ReadValueCopy();
		}
		protected virtual void OnPostSave()
		{
		}
		public PersistentRecord(StorageManager storage, string key)
		{
			if (storage != null)
			{
				// The asset starts from this object's JSON at construction time. A subclass's
				// field initializers have not run yet at this point.
				Asset = new StorageAsset(storage, key, SerializeToJson());
				Asset.OnSaveValue.AddListener(OnAssetSaved);
				// DeleteNow is called right after the listener is attached.
				Asset.DeleteNow();
			}
		}
		public virtual string GetLocalJson()
		{
			return Asset.ReadValueCopy();
		}
		public virtual string GetValueText()
		{
			return Asset.Value;
		}
		public virtual string ReadStoredText()
		{
			return Asset.ReadValueBox();
		}
		internal void SaveToSource()
		{
			if (Asset == null)
			{
				return;
			}
			Asset.AssignAndSyncValue(SerializeToJson());
		}
		internal void SaveToLocal()
		{
			if (Asset == null)
			{
				return;
			}
			Asset.ApplyNewValue(SerializeToJson());
		}
		internal void SaveToCache()
		{
			if (Asset == null)
			{
				return;
			}
			Asset.AssignValueAndCommit(SerializeToJson());
		}
		public virtual string ReadPersistedText()
		{
			return Asset.ReadValueBox();
		}
		internal void SaveToCurrent()
		{
			if (Asset == null)
			{
				return;
			}
			Asset.WriteAndSync(SerializeToJson());
		}
		private void LoadFromValue()
		{
			string text = Asset.Value;
			// A null or empty value leaves the current field values unchanged.
			if (string.IsNullOrEmpty(text))
			{
				return;
			}
			// The stored JSON overwrites the matching fields on this same instance, so existing
			// references to the record stay valid.
			JsonUtility.FromJsonOverwrite(text, this);
		}
		protected virtual void OnInitialize()
		{
		}
		internal void SaveToPersistedValue()
		{
			if (Asset == null)
			{
				return;
			}
			Asset.ChangeAndPersist(SerializeToJson());
		}
		public virtual string GetCachedValue()
		{
			return Asset.Value;
		}
		protected virtual void OnReset()
		{
		}
		internal void SaveToNew()
		{
			if (Asset == null)
			{
				return;
			}
			Asset.WriteAndSync(SerializeToJson());
		}
		private void OnAssetSaved()
		{
			LoadFromValue();
			// Reloads the fields right away, then defers OnPreSave by one frame.
			Singleton<StorageBehavior>.Instance2.StartCoroutine(NotifyLoadedNextFrame());
		}
		internal void SaveToLocalCache()
		{
			if (Asset == null)
			{
				return;
			}
			Asset.ApplyAndCommit(SerializeToJson());
		}
		protected virtual void OnValidate()
		{
		}
		protected virtual void OnDispose()
		{
		}
		public virtual string GetStoredText()
		{
			return Asset.ReadValueNode();
		}
	}
}
