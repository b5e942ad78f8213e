/*
 * Keeps per-asset settings in three serialized key-value stores: one of ints, one of strings and
 * one of audio mixer groups. The many Store and Read methods differ only in which private accessor
 * they call, and every int accessor returns the same intDictionary while every string accessor
 * returns the same stringDictionary, so a value written through any int or string method can be
 * read through any other of the same kind. Each accessor creates its dictionary when the field is
 * null. The object methods go through GetObjectDictionary, which maps only AudioMixerGroup.
 * KeyResolver's methods return null whatever asset and target they receive.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

namespace Telravo.Serialized
{
    /// <summary>
    /// Being a ScriptableObject, the class lets Unity save the three dictionary fields and the flag
    /// with the asset, so values written here persist when the asset is saved.
    /// </summary>
    [Serializable]
    public class FieldSettingAsset : ScriptableObject
    {
        #region static variables

        /// <summary>
        /// These are compile-time constants, so their values are copied into any assembly that
        /// references them, and changing one means recompiling those assemblies.
        /// </summary>
        public const String FOLDER_TAG = "folder";
        public const String LOCALIZATION_TAG = "localization";
        public const String AUDIO_CHANEL_TAG = "chanel";
        public const String LOCALIZATION_AUDIO_RESOURSE_TAG = "localization_audio_resourse";
        #endregion
        #region variables from inspector and outspector public, SerializeField

        /// <summary>
        /// Backs StoreObjectSetting and ReadObjectSetting, and only when the type argument is
        /// AudioMixerGroup. It is created on demand by GetObjectDictionary.
        /// </summary>
        [SerializeField]
        public AudioMixerSerialized audioMixerDictionary;
        /// <summary>
        /// Every int Store and Read method ends up on this one dictionary, whichever private
        /// accessor it calls.
        /// </summary>
        [SerializeField]
        public IntSerialized intDictionary;

        /// <summary>
        /// Every string Store and Read method ends up on this one dictionary, whichever private
        /// accessor it calls.
        /// </summary>
        [SerializeField]
        public StringSerialized stringDictionary;

        [SerializeField]
        public Boolean useInstance;
        #endregion

        /// <summary>
        /// Assigning through the indexer adds a missing key or overwrites an existing one. Storing
        /// "volume" as 3 and then 5 leaves 5.
        /// </summary>
        public void StoreIntSetting(String key, int value)
        {
            IntSerialized dictionary = GetIntValues();
            dictionary [key] = value;
        }

        /// <summary>
        /// Picks the dictionary for an object type by comparing TValue against a fixed type, and
        /// supports AudioMixerGroup only.
        /// </summary>
        SerializableDictionary<String, TValue> GetObjectDictionary<TValue>() where TValue : class {
          
            // This is an exact type comparison, so a subclass of AudioMixerGroup used as TValue
            // does not match and falls through to the other branches.
            if (typeof(TValue) == typeof(AudioMixerGroup))
            {
                // Creates the mixer dictionary if the field is null, then converts it with as, so
                // a type mismatch yields null rather than an exception.
                return (audioMixerDictionary ?? (audioMixerDictionary = new AudioMixerSerialized())) as
                    SerializableDictionary<String, TValue>;
             
            }
            else if(Debug.isDebugBuild)
            {

                // In a development build, an unsupported TValue fails here at once with an
                // exception whose message names the type.
                throw new Exception(("Бибилиотека с типом " + typeof(TValue) + " не сереализуется"));
            }
            // Outside debug builds an unsupported TValue returns null, so the calling Read or
            // Store method has no dictionary to work on.
            return null;
        }

        /// <summary>
        /// This writes to the same intDictionary as StoreIntSetting, because GetIntDictionary
        /// returns that same field.
        /// </summary>
        public void StoreIntEntry(String key, int value)
        {
            IntSerialized dictionary = GetIntDictionary();
            dictionary [key] = value;
        }

        /// <summary>
        /// A missing key gives null, so a key stored with a null value cannot be told apart from an
        /// absent one.
        /// </summary>
        public String ReadStringSetting(String key)
        {
            StringSerialized dictionary = GetStringDictionary();
            if (dictionary.ContainsKey(key)) {
                return dictionary[key];
            } else {
                return null;
            }
        }

        /// <summary>
        /// The TValue type decides which dictionary is searched, and only AudioMixerGroup finds
        /// one. A missing key returns null.
        /// </summary>
        public TValue ReadObjectSetting<TValue>(String key) where TValue : class {
         
            SerializableDictionary<String, TValue> dictionary = GetObjectDictionary<TValue>();
            if (dictionary.ContainsKey(key)) {
                return dictionary[key];
            } else {
                return null;
            }
        }

        /// <summary>
        /// A missing key yields 1, not 0. For example, an unknown "speed" reads as 1, while a
        /// stored 0 reads as 0.
        /// </summary>
        public Int32 ReadIntSettingOrOne(String key)
        {
            IntSerialized dictionary = GetIntValues();
            if (dictionary.ContainsKey(key)) {
                return dictionary[key];
            } else {
                return 1;
            }
        }

        /// <summary>
        /// The name suggests separate storage, but GetIntMap returns the shared intDictionary, so
        /// this overwrites the same entry that every other int store method writes.
        /// </summary>
        public void StoreIntOverride(String key, int value)
        {
            IntSerialized dictionary = GetIntMap();
            dictionary [key] = value;
        }

        /// <summary>
        /// Adds the key or overwrites it in the shared stringDictionary. A null text is stored as
        /// an entry and is not treated as a removal.
        /// </summary>
        public void StoreStringSetting(String key, String text)
        {
            StringSerialized dictionary = GetStringMap();
            dictionary [key] = text;
        }

        /// <summary>
        /// Null-coalescing assignment creates the store once, and later calls return the same
        /// instance.
        /// </summary>
        IntSerialized GetIntDictionary()
        {
            return intDictionary ?? (intDictionary = new IntSerialized());
        }

        /// <summary>
        /// This returns the same field as GetIntDictionary, so the two accessors can be swapped
        /// without changing behaviour.
        /// </summary>
        IntSerialized GetIntTable()
        {
            return intDictionary ?? (intDictionary = new IntSerialized());
        }

        public void StoreStringEntry(String key, String text)
        {
            StringSerialized dictionary = GetStringCollection();
            dictionary [key] = text;
        }

        /// <summary>
        /// Reads the shared string store, so it sees text written by any string Store method.
        /// </summary>
        public String ReadStringEntry(String key)
        {
            StringSerialized dictionary = GetStringMap();
            if (dictionary.ContainsKey(key)) {
                return dictionary[key];
            } else {
                return null;
            }
        }

        /// <summary>
        /// Creates the shared string store if the field is null, so read methods never call
        /// ContainsKey on null.
        /// </summary>
        StringSerialized GetStringDictionary()
        {
            return stringDictionary ?? (stringDictionary = new StringSerialized());
        }

        public void StoreStringValue(String key, String text)
        {
            StringSerialized dictionary = GetStringCollection();
            dictionary [key] = text;
        }

        StringSerialized GetStringTable()
        {
            return stringDictionary ?? (stringDictionary = new StringSerialized());
        }

        IntSerialized GetIntStore()
        {
            return intDictionary ?? (intDictionary = new IntSerialized());
        }

        public void StoreStringItem(String key, String text)
        {
            StringSerialized dictionary = GetStringTable();
            dictionary [key] = text;
        }

        IntSerialized GetIntMap()
        {
            return intDictionary ?? (intDictionary = new IntSerialized());
        }

        /// <summary>
        /// Writes to the same intDictionary as every other int store method, through
        /// GetIntCollection.
        /// </summary>
        public void StoreIntItem(String key, int value)
        {
            IntSerialized dictionary = GetIntCollection();
            dictionary [key] = value;
        }

        public String ReadStringItem(String key)
        {
            StringSerialized dictionary = GetStringDictionary();
            if (dictionary.ContainsKey(key)) {
                return dictionary[key];
            } else {
                return null;
            }
        }

        public void StoreStringOption(String key, String text)
        {
            StringSerialized dictionary = GetStringLookup();
            dictionary [key] = text;
        }

        StringSerialized GetStringStore()
        {
            return stringDictionary ?? (stringDictionary = new StringSerialized());
        }

        /// <summary>
        /// Looks the key up once with ContainsKey and again with the indexer. A missing key returns
        /// null.
        /// </summary>
        public String ReadStringOption(String key)
        {
            StringSerialized dictionary = GetStringValues();
            if (dictionary.ContainsKey(key)) {
                return dictionary[key];
            } else {
                return null;
            }
        }

        public void StoreIntOption(String key, int value)
        {
            IntSerialized dictionary = GetIntCollection();
            dictionary [key] = value;
        }

        public void StoreIntKey(String key, int value)
        {
            IntSerialized dictionary = GetIntDictionary();
            dictionary [key] = value;
        }

        StringSerialized GetStringMap()
        {
            return stringDictionary ?? (stringDictionary = new StringSerialized());
        }

        public void StoreIntMember(String key, int value)
        {
            IntSerialized dictionary = GetIntDictionary();
            dictionary [key] = value;
        }

        public void StoreIntSlot(String key, int value)
        {
            IntSerialized dictionary = GetIntTable();
            dictionary [key] = value;
        }

        public String ReadStringKey(String key)
        {
            StringSerialized dictionary = GetStringStore();
            if (dictionary.ContainsKey(key)) {
                return dictionary[key];
            } else {
                return null;
            }
        }

        StringSerialized GetStringCollection()
        {
            return stringDictionary ?? (stringDictionary = new StringSerialized());
        }

        public String ReadStringField(String key)
        {
            StringSerialized dictionary = GetStringEntries();
            if (dictionary.ContainsKey(key)) {
                return dictionary[key];
            } else {
                return null;
            }
        }

        /// <summary>
        /// Returns the shared intDictionary and creates it first if the field is null.
        /// </summary>
        IntSerialized GetIntCollection()
        {
            return intDictionary ?? (intDictionary = new IntSerialized());
        }

        public String ReadStringToken(String key)
        {
            StringSerialized dictionary = GetStringEntries();
            if (dictionary.ContainsKey(key)) {
                return dictionary[key];
            } else {
                return null;
            }
        }

        public String ReadStringAsset(String key)
        {
            StringSerialized dictionary = GetStringDictionary();
            if (dictionary.ContainsKey(key)) {
                return dictionary[key];
            } else {
                return null;
            }
        }

        /// <summary>
        /// Assigns into the dictionary that GetObjectDictionary picks. AudioMixerGroup values are
        /// stored by key, and an existing key is overwritten.
        /// </summary>
        public void StoreObjectSetting<TValue>(String key, TValue value) where TValue : class {
         
            SerializableDictionary<String, TValue> dictionary = GetObjectDictionary<TValue>();
            dictionary [key] = value;
        }

        public String ReadStringPreset(String key)
        {
            StringSerialized dictionary = GetStringLookup();
            if (dictionary.ContainsKey(key)) {
                return dictionary[key];
            } else {
                return null;
            }
        }

        public String ReadStringLabel(String key)
        {
            StringSerialized dictionary = GetStringTable();
            if (dictionary.ContainsKey(key)) {
                return dictionary[key];
            } else {
                return null;
            }
        }

        /// <summary>
        /// Uses the same 1 default as ReadIntSettingOrOne on the same dictionary, so both return
        /// the same value for any key.
        /// </summary>
        public Int32 ReadIntOrOne(String key)
        {
            IntSerialized dictionary = GetIntMap();
            if (dictionary.ContainsKey(key)) {
                return dictionary[key];
            } else {
                return 1;
            }
        }

        /// <summary>
        /// A missing key yields 0, so a key that is absent and one stored as 0 read the same. For
        /// example, an unknown "score" reads as 0.
        /// </summary>
        public Int32 ReadIntOrZero(String key)
        {
            IntSerialized dictionary = GetIntStore();
            if (dictionary.ContainsKey(key)) {
                return dictionary[key];
            } else {
                return 0;
            }
        }

        /// <summary>
        /// With the 0 default, a stored 0 cannot be told apart from a missing key, unlike the OrOne
        /// readers.
        /// </summary>
        public Int32 ReadIntValue(String key)
        {
            IntSerialized dictionary = GetIntValues();
            if (dictionary.ContainsKey(key)) {
                return dictionary[key];
            } else {
                return 0;
            }
        }

        public void StoreIntValue(String key, int value)
        {
            IntSerialized dictionary = GetIntDictionary();
            dictionary [key] = value;
        }

        public String ReadStringValue(String key)
        {
            StringSerialized dictionary = GetStringTable();
            if (dictionary.ContainsKey(key)) {
                return dictionary[key];
            } else {
                return null;
            }
        }

        StringSerialized GetStringValues()
        {
            return stringDictionary ?? (stringDictionary = new StringSerialized());
        }

        public String ReadStringName(String key)
        {
            StringSerialized dictionary = GetStringLookup();
            if (dictionary.ContainsKey(key)) {
                return dictionary[key];
            } else {
                return null;
            }
        }

        public void StoreIntName(String key, int value)
        {
            IntSerialized dictionary = GetIntStore();
            dictionary [key] = value;
        }

        public String ReadStringTitle(String key)
        {
            StringSerialized dictionary = GetStringDictionary();
            if (dictionary.ContainsKey(key)) {
                return dictionary[key];
            } else {
                return null;
            }
        }

        StringSerialized GetStringEntries()
        {
            return stringDictionary ?? (stringDictionary = new StringSerialized());
        }

        public void StoreIntTitle(String key, int value)
        {
            IntSerialized dictionary = GetIntTable();
            dictionary [key] = value;
        }

        /// <summary>
        /// Gives the same result as ReadIntValue and ReadIntOrZero for any key, since all three
        /// read one dictionary and default to 0.
        /// </summary>
        public Int32 ReadIntZeroDefault(String key)
        {
            IntSerialized dictionary = GetIntValues();
            if (dictionary.ContainsKey(key)) {
                return dictionary[key];
            } else {
                return 0;
            }
        }

        public void StoreStringTitle(String key, String text)
        {
            StringSerialized dictionary = GetStringTable();
            dictionary [key] = text;
        }

        /// <summary>
        /// This is the accessor used by StoreIntSetting and ReadIntSettingOrOne. It lazily creates
        /// the shared int store.
        /// </summary>
        IntSerialized GetIntValues()
        {
            return intDictionary ?? (intDictionary = new IntSerialized());
        }

        public void StoreStringLabel(String key, String text)
        {
            StringSerialized dictionary = GetStringStore();
            dictionary [key] = text;
        }

        /// <summary>
        /// Another lazily creating accessor for the single stringDictionary field.
        /// </summary>
        StringSerialized GetStringLookup()
        {
            return stringDictionary ?? (stringDictionary = new StringSerialized());
        }

        /// <summary>
        /// Overwrites any existing text under the key in the shared string store.
        /// </summary>
        public void StoreStringText(String key, String text)
        {
            StringSerialized dictionary = GetStringLookup();
            dictionary [key] = text;
        }
    }

    /// <summary>
    /// Static helpers that take a KeyValueGUIAsset and a target object and return a key string.
    /// </summary>
    public class KeyResolver
    {
        /// <summary>
        /// Every resolver returns null without reading asset or target, so callers get null for any
        /// input.
        /// </summary>
        public static String ResolveStringKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        public static String ResolveIntKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        public static String ResolveAudioKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        public static String ResolveLocaleKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        public static String ResolveOptionKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        public static String ResolveValueKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        public static String ResolveSettingKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        public static String ResolveTagKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        public static String ResolveTextKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        public static String ResolveTitleKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        public static String ResolveNameKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        public static String ResolvePathKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        public static String ResolveFolderKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        public static String ResolveLabelKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        public static String ResolveSoundKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        public static String ResolveClipKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        public static String ResolveGroupKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        public static String ResolveMixerKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        public static String ResolveBundleKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        public static String ResolveCaptionKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        public static String ResolveCounterKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        public static String ResolveMarkerKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        public static String ResolveBadgeKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        public static String ResolveIconKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        public static String ResolveColorKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        public static String ResolveFontKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        public static String ResolveStyleKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        public static String ResolveShapeKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        public static String ResolveSpriteKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        public static String ResolveEffectKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        public static String ResolveTrackKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        public static String ResolveSceneKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        public static String ResolveStageKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        public static String ResolveLevelKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        public static String ResolveRegionKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        public static String ResolveDialogKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        public static String ResolveMenuKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        public static String ResolveHudKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        public static String ResolveCursorKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        public static String ResolvePanelKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        public static String ResolveWindowKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        public static String ResolveFrameKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        public static String ResolveObjectKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        public static String ResolveSymbolKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        public static String ResolveQuestKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        public static String ResolveItemKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        public static String ResolveWeaponKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        public static String ResolveArmorKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }

        /// <summary>
        /// Like every other resolver in this class, it returns null whatever arguments it receives.
        /// </summary>
        public static String ResolveSkillKey(KeyValueGUIAsset asset, object target)
        {
            return null;
        }
    }
}
