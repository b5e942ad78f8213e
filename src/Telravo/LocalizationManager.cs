/*
 * Resolves localized strings from JSON text assets that Unity's Resources system loads, using keys
 * of the form "file@tag". Parsed files are cached per file name in a static table for the current
 * language. Setting CurrentLanguage during play saves the choice in PlayerPrefs, drops that cache
 * and raises LanguageChanged, so subscribers can look their text up again. Lookups that cannot
 * produce text return marker strings beginning with '?' instead of the text. The asset overload
 * builds a key from a setting and the asset's value, then hands it to the string overload, and the
 * many Add, Remove, Resolve and Build methods forward to the same event or lookup.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
namespace Telravo
{
    public class LocalizationManager : Singleton<LocalizationManager>
    {
        /// <summary>
        /// Maps a file name (the part of a key before '@') to its parsed file in the current
        /// language. A failed load is stored as null, so that file is not retried until the cache
        /// is cleared. The CurrentLanguage setter sets this to null, and GetTextByTag recreates it
        /// when it next runs.
        /// </summary>
        private static Dictionary<string, LocalizationFile> localizationTable = new Dictionary<string, LocalizationFile>();

        [Serializable]
        public class LocalizationFile
        {
            /// <summary>
            /// Lookup scans this list in order, so when two nodes share a tag the first one wins.
            /// </summary>
            public List<LocalizationJsonNode> nodes;

            /// <summary>
            /// Builds the resource path from the file name and the language's enum name. For
            /// example, "menu" with English becomes "Localization/menu_English". Returns null when
            /// the asset is missing, its text is empty, or the JSON does not yield a file.
            /// </summary>
            internal static LocalizationFile LoadLocalizationFile(string fileName, SystemLanguage language)
            {
                var path = "Localization/" + fileName + "_" + language;
                var textAsset = Resources.Load(path, typeof(TextAsset)) as TextAsset;

                if (textAsset == null || string.IsNullOrEmpty(textAsset.text))
                {
                    return null;
                }
                var file = JsonUtility.FromJson(textAsset.text, typeof(LocalizationFile)) as LocalizationFile;

                if (file == null)
                {
                    return null;
                }
                return file;
            }

        }

        [Serializable]
        public class LocalizationJsonNode
        {
            public string tag;
            public string description;
            public string value;
        }
        public SystemLanguage SelectedLanguage;
        public List<SystemLanguage> SupportedLanguages;
        public static event Delegates.Callback LanguageChanged;
        /// <summary>
        /// Every Add method here subscribes to the same event, so any Remove method undoes a
        /// handler added by any Add method.
        /// </summary>
        public static void AddSubscriber(Delegates.Callback handler) { LanguageChanged += handler; }
        public static void AddCallbackHandler(Delegates.Callback handler) { LanguageChanged += handler; }
        public static void AddLanguageListener(Delegates.Callback handler) { LanguageChanged += handler; }
        public static void AddNotifyHandler(Delegates.Callback handler) { LanguageChanged += handler; }
        public static void AddObserver(Delegates.Callback handler) { LanguageChanged += handler; }
        public static void RemoveSubscriber(Delegates.Callback handler) { LanguageChanged -= handler; }
        public static void RemoveNotifyHandler(Delegates.Callback handler) { LanguageChanged -= handler; }
        public static void RemoveUpdateHandler(Delegates.Callback handler) { LanguageChanged -= handler; }

        public static SystemLanguage CurrentLanguage
        {
            // A stored preference takes priority. With none stored, the device language is used
            // only if it appears in SupportedLanguages, and otherwise SelectedLanguage is used.
            get
            {
                string stored = PlayerPrefs.GetString("SystemLanguage");
                if (string.IsNullOrEmpty(stored))
                {
                    SystemLanguage systemLanguage = Instance2.GetSystemLocation();
                    if (Instance2.SupportedLanguages.Contains(systemLanguage))
                    {
                        return systemLanguage;
                    }
                    return Instance2.GetDefaultLocation();
                }
                return StringToLocation(stored);
            }
            set
            {
                PlayerPrefs.SetString("SystemLanguage", value.ToString());
                PlayerPrefs.Save();
                Debug.Log("Set Localization - " + value.ToString());
                // Outside play mode only the preference is saved. The cache is left as it is and
                // no event fires.
                if (Application.isPlaying)
                {
                    // Clearing the cache before notifying means handlers that look text up again
                    // get files loaded in the new language.
                    localizationTable = null;
                    if (LanguageChanged != null)
                    {
                        LanguageChanged();
                    }
                }
            }
        }

        public static SystemLanguage StringToLocation(string languageName)
        {
            // Enum.Parse throws if the name is not a SystemLanguage member, for example when a
            // stored preference has been edited by hand.
            return (SystemLanguage)Enum.Parse(typeof(SystemLanguage), languageName);
        }

        public SystemLanguage GetDefaultLocation()
        {
            return SelectedLanguage;
        }

        void Awake()
        {
            // Keeps this manager, along with its inspector-set language fields, alive across scene
            // loads.
            DontDestroyOnLoad(gameObject);
        }

        public SystemLanguage GetSystemLocation()
        {
            return Application.systemLanguage;
        }

        /// <summary>
        /// The key must contain exactly one '@'. "menu@start" looks up tag "start" in file "menu",
        /// while "menu" or "a@b@c" return "?unsuported". Other markers: "?null" for an empty key,
        /// "?Can't read file", "?Empty" and "?NotFound".
        /// </summary>
        public static string GetTextByTag(string tagKey, bool useDefaultLanguage = false)
        {
            if (localizationTable == null)
            {
                localizationTable = new Dictionary<string, LocalizationFile>();
            }
            if (string.IsNullOrEmpty(tagKey))
            {
                return "?null";
            }
            var parts = tagKey.Split('@');

            if (parts.Length != 2)
            {
                return "?unsuported";
            }
            LocalizationFile file = null;

            // Default-language lookups load the file on every call and bypass the cache, so they
            // never replace the current-language entry for that file.
            if (useDefaultLanguage)
            {
                file = LocalizationFile.LoadLocalizationFile(parts[0], Instance2.GetDefaultLocation());
            }
            else if (!localizationTable.ContainsKey(parts[0]))
            {
                file = LocalizationFile.LoadLocalizationFile(parts[0], CurrentLanguage);
                // The result is cached even when it is null, so a missing file keeps returning
                // "?Can't read file" without touching Resources again.
                localizationTable[parts[0]] = file;
            }
            else
            {
                file = localizationTable[parts[0]];
            }

            if (file == null)
            {
                return "?Can't read file";
            }
            // The scan stops at the first node whose tag matches. If that node's value is empty
            // the method returns "?Empty" rather than searching further.
            foreach (var node in file.nodes)
            {
                if (node.tag == parts[1])
                {
                    if (!string.IsNullOrEmpty(node.value))
                    {
                        return node.value;
                    }
                    else
                    {
                        return "?Empty";
                    }
                }
            }
            return "?NotFound";
        }

        /// <summary>
        /// Each Resolve method passes its arguments straight through to the string overload.
        /// </summary>
        public static string ResolveAssetText(string tagKey, bool useDefaultLanguage = false) { return GetTextByTag(tagKey, useDefaultLanguage); }
        public static string ResolveFolderText(string tagKey, bool useDefaultLanguage = false) { return GetTextByTag(tagKey, useDefaultLanguage); }
        public static string ResolveObjectText(string tagKey, bool useDefaultLanguage = false) { return GetTextByTag(tagKey, useDefaultLanguage); }
        public static string ResolvePackedText(string tagKey, bool useDefaultLanguage = false) { return GetTextByTag(tagKey, useDefaultLanguage); }
        public static string ResolveSegmentedText(string tagKey, bool useDefaultLanguage = false) { return GetTextByTag(tagKey, useDefaultLanguage); }
        public static string ResolveShellText(string tagKey, bool useDefaultLanguage = false) { return GetTextByTag(tagKey, useDefaultLanguage); }
        public static string ResolveSkillText(string tagKey, bool useDefaultLanguage = false) { return GetTextByTag(tagKey, useDefaultLanguage); }
        public static string ResolveTaggedText(string tagKey, bool useDefaultLanguage = false) { return GetTextByTag(tagKey, useDefaultLanguage); }
        public static string ResolveUnitText(string tagKey, bool useDefaultLanguage = false) { return GetTextByTag(tagKey, useDefaultLanguage); }
        public static string ResolveUserText(string tagKey, bool useDefaultLanguage = false) { return GetTextByTag(tagKey, useDefaultLanguage); }
        /// <summary>
        /// Each Build method returns resolved text, not a key, because it forwards to the asset
        /// overload.
        /// </summary>
        public static string BuildAssetKey(Telravo.Serialized.StringLocalizationAsset asset, bool useDefaultLanguage = false) { return GetTextByTag(asset, useDefaultLanguage); }
        public static string BuildComboKey(Telravo.Serialized.StringLocalizationAsset asset, bool useDefaultLanguage = false) { return GetTextByTag(asset, useDefaultLanguage); }
        public static string BuildDelayInfoKey(Telravo.Serialized.StringLocalizationAsset asset, bool useDefaultLanguage = false) { return GetTextByTag(asset, useDefaultLanguage); }
        public static string BuildDiamondConfirmKey(Telravo.Serialized.StringLocalizationAsset asset, bool useDefaultLanguage = false) { return GetTextByTag(asset, useDefaultLanguage); }
        public static string BuildDifficultyKey(Telravo.Serialized.StringLocalizationAsset asset, bool useDefaultLanguage = false) { return GetTextByTag(asset, useDefaultLanguage); }
        public static string BuildInfographicKey(Telravo.Serialized.StringLocalizationAsset asset, bool useDefaultLanguage = false) { return GetTextByTag(asset, useDefaultLanguage); }
        public static string BuildRewardListKey(Telravo.Serialized.StringLocalizationAsset asset, bool useDefaultLanguage = false) { return GetTextByTag(asset, useDefaultLanguage); }
        public static string BuildSkillIconKey(Telravo.Serialized.StringLocalizationAsset asset, bool useDefaultLanguage = false) { return GetTextByTag(asset, useDefaultLanguage); }
        public static string BuildSoundAssetKey(Telravo.Serialized.StringLocalizationAsset asset, bool useDefaultLanguage = false) { return GetTextByTag(asset, useDefaultLanguage); }
        public static string BuildTrinketAlertKey(Telravo.Serialized.StringLocalizationAsset asset, bool useDefaultLanguage = false) { return GetTextByTag(asset, useDefaultLanguage); }

        /// <summary>
        /// Assembles the key from two parts: the string that GetSetting17 reads under
        /// "localization" plus filedName, and asset.value. For example, filedName "Title" and value
        /// "start", with that setting reading "menu", gives "menu@start". Returns "?null" or
        /// "?setting" before any lookup when the asset or its setting source is null.
        /// </summary>
        public static string GetTextByTag(Telravo.Serialized.StringLocalizationAsset asset, bool useDefaultLanguage = false)
        {
            if (asset == null)
            {
                return "?null";
            }
            if (asset.GetSetting17() == null)
            {
                return "?setting";
            }
            // If the setting string or value itself contains '@', the combined key has more than
            // two parts and the lookup returns "?unsuported".
            var tagKey = asset.GetSetting17().ReadStringSetting("localization" + asset.filedName) + "@" + asset.value;
            return GetTextByTag(tagKey, useDefaultLanguage);
        }
    }
}
