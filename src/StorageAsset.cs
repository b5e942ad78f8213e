/*
 * Holds one key/value string pair tied to a StorageManager. Unity serializes the key and value,
 * while the manager link and the value captured at construction stay out of the serialized data.
 * Construction records the key in a shared static list and remembers the starting value so the
 * reset methods can put it back later. Setters change the value and raise OnSaveValue without
 * touching storage; commit variants call a setter and then a manager store method, and resets
 * restore the starting value, store, then reload. Other methods pass the asset to a manager call,
 * read a field back, or join key and value around a label.
 */
using System;
using System.Collections.Generic;

namespace Telravo.Soomla
{
    /// <summary>
    /// Only the two fields marked SerializeField go into Unity's serialized data; the manager link,
    /// the starting value and the event are rebuilt only through the constructor.
    /// </summary>
    [Serializable]
    public class StorageAsset
    {
        /// <summary>
        /// The current value, written by every setter and by every reset, which copies valueOnLoad
        /// back into it.
        /// </summary>
        [UnityEngine.SerializeField]
        private string value;
        /// <summary>
        /// Set only in the constructor, so an asset keeps its key for its whole lifetime.
        /// </summary>
        [UnityEngine.SerializeField]
        private string key;

        internal string ReadKeyId() {
            return key;
        }
        internal string ReadValueText() {
            return value;
        }
        /// <summary>
        /// Puts the starting value back, then calls StoreAssetData before LoadAssetValue, so the
        /// manager receives the restored value before reloading it; OnSaveValue is not raised here.
        /// </summary>
        internal void ResetToLoadedSave()
        {
            value = valueOnLoad;
            nixstorage.StoreAssetData(this);
            nixstorage.LoadAssetValue(this);
        }

        /// <summary>
        /// Static and shared by every instance: each constructor call appends its key, duplicates
        /// included, and nothing in this class removes entries.
        /// </summary>
        internal static List<string> uniquingKey = new List<string>();

        /// <summary>
        /// Excluded from serialization, so an instance Unity deserializes has no manager until one
        /// is assigned; every method that calls nixstorage needs a non-null manager here, or it
        /// throws NullReferenceException.
        /// </summary>
        [NonSerialized]
        private StorageManager nixstorage;

        internal StorageManager ReadStorage()
        {
            return nixstorage;
        }

        /// <summary>
        /// The value passed to the constructor. It is not serialized and not changed by any setter,
        /// so every reset returns to that first value even after many writes.
        /// </summary>
        private string valueOnLoad;

        /// <summary>
        /// Raised by every setter after the field changes, so a handler reading Value sees the new
        /// value.
        /// </summary>
        internal NoArgEvent OnSaveValue = new NoArgEvent();

        internal string Value {
            get {
                return value;
            }
        }

        internal StorageManager Storage {
            get {
                return nixstorage;
            }
        }

        internal string Key {
            get {
                return key;
            }
        }

        /// <summary>
        /// All of these aliases return the same Key, so callers using different names read one
        /// field.
        /// </summary>
        internal string PGNOONMLFJJ() { return Key; }
        internal string KAMCCKDCOAP() { return Key; }
        internal string GetStorageKey() { return Key; }
        internal string JKPLNDJDLEF() { return Key; }
        internal string PBGOLBOAEBP() { return Key; }
        internal string GetSaveKey() { return Key; }
        internal string GetRecordKey() { return Key; }
        internal string GetKeyString() { return Key; }
        internal string FCDLHHCLMDP() { return Key; }
        internal string GetKeyName() { return Key; }
        internal string GetKeyId() { return Key; }
        internal string GetItemId() { return Key; }
        internal string GetEntryKey() { return Key; }
        internal string GetPrefsKey() { return Key; }
        internal string GetStoreKey() { return Key; }
        internal string GetKeyText() { return Key; }
        internal string GetKeyAlias() { return Key; }
        internal string GetItemKey() { return Key; }
        internal string CODJDOKBJLK() { return Key; }
        internal string GetAssetKey() { return Key; }
        internal string GetKeyValue() { return Key; }
        internal string GetKeyG() { return Key; }
        internal string GetKeyE() { return Key; }
        internal string GetKeyB() { return Key; }
        internal string GetItemName() { return Key; }
        internal string GetItemCode() { return Key; }
        internal string GetKeyF() { return Key; }
        internal string GetKeyD() { return Key; }
        internal string GetKeyA() { return Key; }
        internal string GetHeroKey() { return Key; }
        internal string GetUnlockKey() { return Key; }
        internal string GetTreeKey() { return Key; }
        internal string GetLevelKey() { return Key; }
        internal string GetKeyK() { return Key; }
        internal string GetKeyJ() { return Key; }
        internal string GetKeyI() { return Key; }
        internal string GetKeyH() { return Key; }
        internal string GetKeyC() { return Key; }
        internal string GetIdKey() { return Key; }
        internal string GetNameKey() { return Key; }
        internal string GetTitleKey() { return Key; }
        internal string GetCategoryKey() { return Key; }
        internal string GetDescriptionKey() { return Key; }
        internal string GetIdentifierKey() { return Key; }
        internal string GetTagKey() { return Key; }
        internal string GetGroupKey() { return Key; }

        /// <summary>
        /// The key is added to the shared list before the fields are set, and the same _value
        /// becomes both the current value and the reset target.
        /// </summary>
        public StorageAsset(StorageManager storage, string _key, string _value)
        {
            uniquingKey.Add(_key);
            key = _key;
            value = _value;
            nixstorage = storage;
            valueOnLoad = _value;
        }

        /// <summary>
        /// Same restore, store, reload order as ResetToLoadedSave, but it stores through
        /// StoreAssetValue.
        /// </summary>
        internal void ResetToLoadedAndSync()
        {
            value = valueOnLoad;
            nixstorage.StoreAssetValue(this);
            nixstorage.LoadAssetValue(this);
        }
        /// <summary>
        /// Same restore, store, reload order, storing through StoreAssetSecondaryData.
        /// </summary>
        internal void ResetToLoadedPersist()
        {
            value = valueOnLoad;
            nixstorage.StoreAssetSecondaryData(this);
            nixstorage.LoadAssetValue(this);
        }
        /// <summary>
        /// Only changes the value in memory and raises the event; nothing reaches the manager until
        /// a store method is called.
        /// </summary>
        internal void SetValueOnly(string val)
        {
            value = val;
            OnSaveValue.Invoke();
        }
        internal void ApplyValueChange(string val)
        {
            value = val;
            OnSaveValue.Invoke();
        }
        internal void SetValueRaw(string val)
        {
            value = val;
            OnSaveValue.Invoke();
        }
        /// <summary>
        /// Passes the asset itself to the manager's AddAndLoadAsset; the asset's own fields are
        /// left unchanged.
        /// </summary>
        internal void DropFromStorage()
        {
            nixstorage.AddAndLoadAsset(this);
        }

        /// <summary>
        /// Joins without separators: key "hero" with value "3" gives "herostars3". A null key or
        /// value adds nothing to the string.
        /// </summary>
        public virtual string FormatStars()
        {
            return key + "stars" + value;
        }

        internal StorageManager ReadStorageTarget() {
            return nixstorage;
        }
        internal string ReadKeyValue() {
            return key;
        }
        /// <summary>
        /// Passes this asset to the manager's AddAssetWithNotify without changing the value first.
        /// </summary>
        internal void SyncFromStorage()
        {
            nixstorage.AddAssetWithNotify(this);
        }
        internal void SetValueCore(string val)
        {
            value = val;
            OnSaveValue.Invoke();
        }
        internal string ReadValueTag() {
            return value;
        }
        internal void SetValueInner(string val)
        {
            value = val;
            OnSaveValue.Invoke();
        }
        internal string ReadKeyHandle() {
            return key;
        }
        internal string ReadKeyNode() {
            return key;
        }
        internal void ResetValueSync()
        {
            value = valueOnLoad;
            nixstorage.StoreAssetValue(this);
            nixstorage.LoadAssetValue(this);
        }
        internal void ReloadFromStorage()
        {
            nixstorage.AddAssetWithNotify(this);
        }
        internal string ReadKeyText() {
            return key;
        }
        internal StorageManager ReadStorageCopy() {
            return nixstorage;
        }
        /// <summary>
        /// Places the string returned by DecryptLiteral for this byte array, with true as the
        /// second argument, between key and value.
        /// </summary>
        public virtual string BuildSecretLabel()
        {
            return key + LiteralDecryptor.Decrypt.DecryptLiteral(new byte[]{126, 28, 50, 160, 132, 133, 149, 125, 84, 162, 191, 70, 142, 141, 133, 227, 54, 119, 193, 124, 30, 229, 91, 205, 207, 15, 52, 195, 12, 143, 10, 36, 105, 31, 104, 15, 149, 134, 89, 45, 173, 203, 17, 217, 221, 238, 162, 124, 141, 143, 34, 2, 139, 101, 167, 119, 3, 54, 253, 229, 73, 114, 110, 112, 162, 240, 165, 16, 81, 27, 32, 134, 26, 235, 114, 48, 69, 87, 72, 132, 146, 216, 168, 138, 178, 150, 170, 200, 111, 251, 139, 182, 231, 141, 188, 172, 93, 95, 41, 217, 173, 12, 137, 109, 29, 226, 252, 55, 29, 72, 58, 65, 176, 81, 115, 123, 67, 120, 23, 111, 92, 86, 216, 29, 130, 233, 48, 117}, true) + value;
        }
        public virtual string FormatEncryptedPair()
        {
            return key + LiteralDecryptor.Decrypt.DecryptLiteral(new byte[]{152, 131, 169, 159, 123, 64, 164, 177, 211, 225, 200, 13, 51, 207, 63, 240, 55, 21, 194, 171, 230, 230, 18, 66, 158, 219, 125, 155, 52, 136, 193, 1, 128, 173, 151, 67, 18, 60, 206, 182, 229, 170, 229, 99, 117, 141, 139, 12, 128, 20, 61, 28, 88, 214, 108, 233, 213, 69, 14, 58, 92, 37, 217, 194, 115, 63, 160, 236, 146, 38, 199, 149, 141, 255, 98, 76, 179, 55, 73, 77, 200, 235, 255, 252, 101, 162, 158, 93, 16, 55, 31, 91, 153, 146, 221, 120, 82, 92, 184, 12, 162, 45, 84, 24, 240, 248, 106, 199, 210, 108, 125, 144, 55, 163, 26, 218, 123, 202, 182, 95, 247, 77, 72, 145, 161, 100, 116, 52}, true) + value;
        }
        internal void StoreValueChange(string val)
        {
            value = val;
            OnSaveValue.Invoke();
        }
        /// <summary>
        /// Calls SetValueInner first, so OnSaveValue handlers run before StoreAssetValue receives
        /// the asset.
        /// </summary>
        internal void AssignValueAndCommit(string val)
        {
            SetValueInner(val);
            nixstorage.StoreAssetValue(this);
        }
        internal void WriteValue(string val)
        {
            value = val;
            OnSaveValue.Invoke();
        }
        internal void ApplyNewValue(string val)
        {
            WriteValue(val);
            nixstorage.StoreAssetValue(this);
        }
        internal void DeleteNow()
        {
            nixstorage.AddAndLoadAsset(this);
        }
        public virtual string FormatBowCombo()
        {
            return key + "Bow_combo_3" + value;
        }
        internal string ReadValueNode() {
            return value;
        }
        /// <summary>
        /// Plain concatenation, not string.Format, so "{0}" stays in the result: key "a" and value
        /// "1" give "aVoice Mute Set {0}1".
        /// </summary>
        public virtual string FormatVoiceMute()
        {
            return key + "Voice Mute Set {0}" + value;
        }
        internal void UpdateValueNotify(string val)
        {
            value = val;
            OnSaveValue.Invoke();
        }
        /// <summary>
        /// Sets the value and raises the event through SetValueCore, then stores through
        /// StoreAssetSecondaryData rather than StoreAssetValue.
        /// </summary>
        internal void SetValueAndPersist(string val)
        {
            SetValueCore(val);
            nixstorage.StoreAssetSecondaryData(this);
        }
        internal void RevertToLoaded()
        {
            value = valueOnLoad;
            nixstorage.StoreAssetSecondaryData(this);
            nixstorage.LoadAssetValue(this);
        }
        internal void ChangeValue(string val)
        {
            value = val;
            OnSaveValue.Invoke();
        }
        /// <summary>
        /// Passes the asset to the manager's AddAsset; the value is not changed and no event is
        /// raised.
        /// </summary>
        internal void SaveInStorage()
        {
            nixstorage.AddAsset(this);
        }
        internal string ReadKeyTag() {
            return key;
        }
        /// <summary>
        /// Passes the asset to AddAssetAndRegister instead of AddAsset.
        /// </summary>
        internal void PersistNow()
        {
            nixstorage.AddAssetAndRegister(this);
        }
        internal StorageManager ReadStorageLink() {
            return nixstorage;
        }
        internal void ResetToLoadedReport()
        {
            value = valueOnLoad;
            nixstorage.StoreAssetData(this);
            nixstorage.LoadAssetValue(this);
        }
        internal StorageManager ReadStorageHandle() {
            return nixstorage;
        }
        internal string ReadKeyCode() {
            return key;
        }
        internal void ResyncStorage()
        {
            nixstorage.AddAssetWithNotify(this);
        }
        /// <summary>
        /// Uses a single space as separator: key "hero" with value "3" gives "hero 3".
        /// </summary>
        public override string ToString()
        {
            return key + " " + value;
        }
        internal void ApplyAndCommit(string val)
        {
            SetValueCore(val);
            nixstorage.StoreAssetValue(this);
        }
        /// <summary>
        /// Raises OnSaveValue through SetValueRaw, then stores through StoreAssetData.
        /// </summary>
        internal void SetValueAndSave(string val)
        {
            SetValueRaw(val);
            nixstorage.StoreAssetData(this);
        }
        internal string ReadValueSlot() {
            return value;
        }
        internal void WriteAndSync(string val)
        {
            WriteValue(val);
            nixstorage.StoreAssetValue(this);
        }
        internal string ReadValueBox() {
            return value;
        }
        internal string ReadKeyName() {
            return key;
        }
        internal void DeleteFromStore()
        {
            nixstorage.AddAndLoadAsset(this);
        }
        internal void AssignAndSyncValue(string val)
        {
            SetValueInner(val);
            nixstorage.StoreAssetValue(this);
        }
        internal string ReadKeyLabel() {
            return key;
        }
        /// <summary>
        /// Same steps as ResetValueAndSync and ResetToLoadedAndSync: restore the starting value,
        /// StoreAssetValue, then LoadAssetValue.
        /// </summary>
        internal void ResetValueAndCommit()
        {
            value = valueOnLoad;
            nixstorage.StoreAssetValue(this);
            nixstorage.LoadAssetValue(this);
        }
        internal void ResetValueAndSync()
        {
            value = valueOnLoad;
            nixstorage.StoreAssetValue(this);
            nixstorage.LoadAssetValue(this);
        }
        internal StorageManager ReadStorageRef() {
            return nixstorage;
        }
        internal StorageManager ReadStorageSource() {
            return nixstorage;
        }
        internal string ReadKeyBase() {
            return key;
        }
        public virtual string FormatOffsetLabel()
        {
            return key + "offset" + value;
        }
        internal string ReadValueCopy() {
            return value;
        }
        /// <summary>
        /// The label sits between key and value with no spaces added: key "t" and value "0" give
        /// "t!!!!Tower Destroyed!!!!0".
        /// </summary>
        public virtual string FormatTowerDestroyed()
        {
            return key + "!!!!Tower Destroyed!!!!" + value;
        }
        public virtual string FormatHeroSlot()
        {
            return key + "HeroGUIItemSlot" + value;
        }
        internal string ReadKeyBox() {
            return key;
        }
        internal string ReadKey() {
            return key;
        }
        /// <summary>
        /// ChangeValue raises the event before StoreAssetSecondaryData receives the asset.
        /// </summary>
        internal void ChangeAndPersist(string val)
        {
            ChangeValue(val);
            nixstorage.StoreAssetSecondaryData(this);
        }
        internal void SaveSelf()
        {
            nixstorage.AddAsset(this);
        }
        internal void SaveNow()
        {
            nixstorage.AddAsset(this);
        }
        internal void PersistToStorage()
        {
            nixstorage.AddAsset(this);
        }
        internal void DeleteFromStorage()
        {
            nixstorage.AddAndLoadAsset(this);
        }
        /// <summary>
        /// Same call as PersistNow: the asset goes to AddAssetAndRegister unchanged.
        /// </summary>
        internal void FlushToStorage()
        {
            nixstorage.AddAssetAndRegister(this);
        }
        internal StorageManager ReadStorageSlot() {
            return nixstorage;
        }
        /// <summary>
        /// SetValueOnly updates the value and raises OnSaveValue, then StoreAssetValue receives the
        /// asset with the new value.
        /// </summary>
        internal void SyncValueChange(string val)
        {
            SetValueOnly(val);
            nixstorage.StoreAssetValue(this);
        }
    }
}
