/*
 * Wraps one value of type TValue in its own persistent record, which is keyed separately but lives
 * in the storage of the owner's asset. Reads return the value held in memory. Every write stores
 * the new value and saves the record right away.
 */
using System;
using Telravo.Soomla;
using UnityEngine;

namespace Telravo.LevelUp {
    /// <summary>
    /// A value (points, amulet table, …) kept beside a progress object: saved under its own key in the storage of
    /// that object.
    /// </summary>
    public class LevelUpCounter<TOwner, TValue> where TOwner : PersistentRecord {
        [Serializable]
        private class Record : PersistentRecord {
            [SerializeField]
            public TValue value;

            public Record(StorageManager storageManager, string key) : base(storageManager, key) {
            }

            public void Save() {
                SaveToNew();
            }
        }

        private readonly TOwner owner;
        private readonly Record record;

        public LevelUpCounter(TOwner owner, string key) {
            this.owner = owner;
            // When there is no owner or no asset, the record is built with a null storage.
            record = new Record(owner == null || owner.Asset == null ? null : owner.Asset.Storage, key);
        }

        public TValue GetValue() {
            return record.value;
        }

        public TValue ReadValue() {
            return record.value;
        }

        /// <summary>
        /// Saving happens on every set, so callers that change the value often also save often.
        /// </summary>
        public void SetValue(TValue value) {
            record.value = value;
            record.Save();
        }

        public void WriteValue(TValue value) {
            SetValue(value);
        }
    }
}
