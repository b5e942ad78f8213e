// Stand-in for the Soomla SDK's Soomla.KeyValueStorage (Soomla core is not available here): the values are
// kept in UnityEngine.PlayerPrefs under a "soomla." prefix, so saved progress survives a restart.
using UnityEngine;

namespace Soomla
{
    public class KeyValueStorage
    {
        private const string Prefix = "soomla.";

        /// <summary>The value stored under the key, or null when there is none (as Soomla answers).</summary>
        public static string GetValue(string key)
        {
            return PlayerPrefs.HasKey(Prefix + key) ? PlayerPrefs.GetString(Prefix + key) : null;
        }

        public static void SetValue(string key, string val)
        {
            PlayerPrefs.SetString(Prefix + key, val);
        }
    }
}
