/*
 * Dictionary that Unity can serialize. Before saving, its pairs are copied into two parallel
 * lists, and after loading the dictionary is rebuilt from those lists.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Telravo.Serialized
{
    [Serializable]
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, ISerializationCallbackReceiver
    {
        [SerializeField]
        private List<TKey> keys = new List<TKey>();
        [SerializeField]
        private List<TValue> values = new List<TValue>();

        public void OnBeforeSerialize()
        {
            keys.Clear();
            values.Clear();
            foreach (KeyValuePair<TKey, TValue> pair in this)
            {
                keys.Add(pair.Key);
                values.Add(pair.Value);
            }
        }

        public void OnAfterDeserialize()
        {
            Clear();
            // If one list is longer, its extra entries are dropped. A repeated key keeps its last
            // value: keys [a, b, a] with values [1, 2, 3] give {a: 3, b: 2}.
            for (int i = 0; i < Math.Min(keys.Count, values.Count); i++)
                this[keys[i]] = values[i];
        }
    }
}
