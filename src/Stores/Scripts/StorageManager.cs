/*
 * Keeps a write-back cache of string values for a list of storage assets, keyed by storage ID plus
 * asset key. Stores pass through SetKeyValueString, which updates dataHas and records changed
 * entries in dirty; KeyValueStorage is written only by a flush, which the constructor ties to
 * application focus and destroy events. Loads read through the same cache and fall back to
 * KeyValueStorage on a miss. The object is also serialized with JsonUtility, and its merge methods
 * copy differing values onto matching local assets only when the storage IDs agree.
 */
using System;
using System.Collections.Generic;
using Defense._Social;
using Soomla;
using UnityEngine;

 

namespace Telravo.Soomla {
    [Serializable]
    public class StorageManager : ISaveData {
        [SerializeField]
        private List<StorageAsset> assets;
        [SerializeField]
        private string storageID;
        private DateTime lastFocusDatetime;

        /// <summary>
        /// Last known value per full key, whether read from storage or stored; SetKeyValueString
        /// compares against it to skip unchanged writes.
        /// </summary>
        internal Dictionary<string, string> dataHas = new Dictionary<string, string>();
        /// <summary>
        /// Values changed in the cache but not yet written to KeyValueStorage.
        /// </summary>
        internal Dictionary<string, string> dirty = new Dictionary<string, string>();


        /// <summary>
        /// Each instance adds its own listeners to the static StorageBehavior events.
        /// </summary>
        public StorageManager(string _storageID) {
            StorageBehavior.OnDestroyEvent.AddListener(OnApplicationDestroy);
            StorageBehavior.OnApplicationFocusEvent.AddListener(OnApplicationFocus);

            this.storageID = _storageID;

            this.assets = new List<StorageAsset>();
        }

        internal void FlushDirtyValuesIterator() {
            // Keys are copied first so the dictionary is not enumerated directly while values are
            // written out.
            List<string> keys = new List<string>(dirty.Keys);

            foreach (var key in keys) {
                if (dirty.ContainsKey(key)) { 
                    KeyValueStorage.SetValue(key, dirty[key]);
                } else { return; }
            }

            // Reached only after every copied key was written; an early return above leaves dirty
            // intact.
            dirty.Clear();
        }

        /// <summary>
        /// Same steps as FlushDirtyValuesIterator; this variant is the one the focus and destroy
        /// handlers call.
        /// </summary>
        internal void FlushDirtyValuesForEach() {
            List<string> keys = new List<string>(dirty.Keys);

            foreach (var key in keys) {
                if (dirty.ContainsKey(key)) {
                    KeyValueStorage.SetValue(key, dirty[key]);
                } else { return; }
            }

            dirty.Clear();
        }

        internal void FlushDirtyValues() {
            List<string> keys = new List<string>(dirty.Keys);

            foreach (var key in keys) {
                if (dirty.ContainsKey(key)) {
                    KeyValueStorage.SetValue(key, dirty[key]);
                } else { return; }
            }

            dirty.Clear();
        }

        private void OnApplicationFocus() {
            FlushDirtyValuesForEach();
        }

        private void OnApplicationDestroy() {
            FlushDirtyValuesForEach();
        }

        internal void StoreAssetValue(StorageAsset asset) {
            var key = BuildAssetKey(storageID, asset);

            SetKeyValueString(key, asset.Value);
        }

        internal void StoreAssetData(StorageAsset asset) {
            var key = BuildAssetKey(storageID, asset);

            SetKeyValueString(key, asset.ReadValueSlot());
        }

        internal void StoreAssetSecondaryData(StorageAsset asset) {
            var key = BuildAssetKey(storageID, asset);

            SetKeyValueString(key, asset.ReadValueText());
        }

        /// <summary>
        /// On a null or empty stored value the asset's current value is stored (marking it dirty)
        /// and OnSaveValue fires; otherwise the stored string is written into the asset.
        /// </summary>
        internal void LoadAssetValue(StorageAsset asset) {
            var key = BuildAssetKey(storageID, asset);

            var data = KeyValueString(key);

            if (String.IsNullOrEmpty(data)) {
                StoreAssetValue(asset);
                asset.OnSaveValue.Invoke();
            } else {
                asset.WriteValue(data);
            }
        }

        /// <summary>
        /// A miss caches whatever storage returns, even null or empty, so the key is not queried
        /// again until dataHas is replaced.
        /// </summary>
        private string KeyValueString(string key) {
            if (dataHas.ContainsKey(key))
                return dataHas[key];

            var str = KeyValueStorage.GetValue(key);
            dataHas[key] = str;

            return str;
        }

        /// <summary>
        /// Plain concatenation with no separator, so ID "shop" and asset key "gold" give
        /// "shopgold".
        /// </summary>
        internal static string BuildAssetKey(string _storageID, StorageAsset _asset) {
            return _storageID + _asset.Key;
        }

        /// <summary>
        /// A new key or a changed value marks the key dirty; an identical value returns before
        /// dirty is touched.
        /// </summary>
        private void SetKeyValueString(string key, string value) {
            if (!dataHas.ContainsKey(key)) {
                dataHas[key] = value;
            } else if (dataHas[key] != value) {
                dataHas[key] = value;
            } else {
                return;
            }

            dirty[key] = value;            
        }

        /// <summary>
        /// Only the serialized fields, storageID and assets, go into the JSON; the dictionaries are
        /// not included.
        /// </summary>
        public string ToJsonString() {
           return JsonUtility.ToJson(this);
        }

        public string SerializeToJson() {
           return JsonUtility.ToJson(this);
        }

        /// <summary>
        /// Returns with no change on empty input, a failed parse or another storage ID; parsed
        /// assets with no local match are ignored.
        /// </summary>
        public void MergeFromJson(string dataStr) { 
           
            if ( string.IsNullOrEmpty(dataStr) ) return;

            StorageManager storageManager = JsonUtility.FromJson<StorageManager>(dataStr);
       
            if( storageManager == null) return;
            if( storageManager.storageID != storageID) return;


            assets.ForEach(asset =>
                {
                    StorageAsset value;
                    value =  storageManager.assets.Find(x => x.Key == asset.Key);
                    
                    if(value != null) {
                       
                        if(asset.Value != value.Value) asset.WriteAndSync(value.Value);


                    }
                }
            );
        }

        /// <summary>
        /// Matches parsed assets by ReadKeyTag against the local ReadKeyHandle, and compares
        /// ReadValueTag with the parsed ReadValueText.
        /// </summary>
        public void MergeCachedAssetsFromJson(string dataStr) { 
           
            if ( string.IsNullOrEmpty(dataStr) ) return;

            StorageManager storageManager = JsonUtility.FromJson<StorageManager>(dataStr);
       
            if( storageManager == null) return;
            if( storageManager.storageID != storageID) return;


            assets.ForEach(asset =>
                {
                    StorageAsset value;
                    value =  storageManager.assets.Find(x => x.ReadKeyTag() == asset.ReadKeyHandle());
                    
                    if(value != null) {
                       
                        if(asset.ReadValueTag() != value.ReadValueText()) asset.WriteAndSync(value.ReadValueText());


                    }
                }
            );
        }

        /// <summary>
        /// The asset joins the list before loading, so later merges and cache resets include it.
        /// </summary>
        internal void AddAndLoadAsset(StorageAsset asset) {
            assets.Add(asset);
            Singleton<StorageBehavior>.Instance2.LoadAsset(this, asset);
        }

        internal void AddAssetWithNotify(StorageAsset asset) { AddAndLoadAsset(asset); }
        internal void AddAsset(StorageAsset asset) { AddAndLoadAsset(asset); }
        internal void AddAssetAndRegister(StorageAsset asset) { AddAndLoadAsset(asset); }

        public string StorageId {
            get { return storageID; }
        }

        public string GetStorageIdentifier() {
            return storageID;
        }

        public string GetStorageKey() {
            return storageID;
        }

        /// <summary>
        /// With dataHas replaced, every key looks new, so each StoreAssetValue marks its asset
        /// dirty and all values are written at the next flush.
        /// </summary>
        internal void ResetAssetCache() {
            dataHas = new Dictionary<string, string>();
            assets.ForEach(StoreAssetValue);
        }

        internal void ResetAssetCacheAndStore() {
            dataHas = new Dictionary<string, string>();
            assets.ForEach(StoreAssetValue);
        }
    }
}
