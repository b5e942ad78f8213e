/*
 * Stores a name string and a FieldSettingAsset value in a class that Unity can serialize, and
 * exposes that state through three repeated groups of methods. Every GetSetting method reads the
 * setting field. Every SetSettingAndName method overwrites the setting and the name in one call.
 * Every CreateShallowCopy method, like Clone, returns a field-by-field duplicate made by
 * MemberwiseClone. Those two fields are the only state, so no method needs any other to be called
 * first. The three string-keyed dictionary classes at the end are empty, non-generic subclasses of
 * SerializableDictionary, each marked for serialization.
 */
using System;
using UnityEngine;

namespace Telravo.Serialized
{
    /// <summary>
    /// Marking this plain class Serializable lets Unity write its instances out when they sit in a
    /// serialized field of a host object. Unity stores filedName because it is public and setting
    /// because it carries SerializeField. Clone further down satisfies ICloneable.
    /// </summary>
    [Serializable]
    public class FiledSettingBase : ICloneable
    {
        /// <summary>
        /// Apart from direct assignment, only the SetSettingAndName methods write this field, and
        /// each of them also writes setting in the same call. No method checks the value, so null
        /// or empty names are stored as given.
        /// </summary>
        public string filedName;
        /// <summary>
        /// The field is private but still serialized, so its value can come from stored data rather
        /// than from code. Outside the class it is read only through the GetSetting methods and
        /// written only through SetSettingAndName, so it cannot be changed without also supplying a
        /// name.
        /// </summary>
        [SerializeField] private FieldSettingAsset setting;

        /// <summary>
        /// Reads the field with no check or fallback, so it yields null whenever a setter was last
        /// given null.
        /// </summary>
        public FieldSettingAsset GetSetting01()
        {
            return setting;
        }

        public FieldSettingAsset GetSetting02()
        {
            return setting;
        }

        /// <summary>
        /// Assigns setting and then filedName with no validation, so null or empty arguments are
        /// kept as they are. Because both fields are always written together, renaming without
        /// changing the setting means passing the current value back, for example
        /// SetSettingAndName01(GetSetting01(), "newName").
        /// </summary>
        public void SetSettingAndName01(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        public void SetSettingAndName02(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        public void SetSettingAndName03(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        public FieldSettingAsset GetSetting03()
        {
            return setting;
        }

        /// <summary>
        /// MemberwiseClone creates a new object of this instance's runtime type and copies each
        /// field value into it. Example: the original holds asset A and name "x". After
        /// copy.SetSettingAndName01(B, "y"), the original still holds A and "x", because
        /// reassigning a field on the copy never touches the original's fields.
        /// </summary>
        public object CreateShallowCopy01()
        {
            return MemberwiseClone();
        }

        public object CreateShallowCopy02()
        {
            return MemberwiseClone();
        }

        public object CreateShallowCopy03()
        {
            return MemberwiseClone();
        }

        public FieldSettingAsset GetSetting04()
        {
            return setting;
        }

        public FieldSettingAsset GetSetting05()
        {
            return setting;
        }

        public void SetSettingAndName04(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        public void SetSettingAndName05(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        public void SetSettingAndName06(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        public void SetSettingAndName07(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        public void SetSettingAndName08(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        /// <summary>
        /// The method does nothing beyond a single field read, so calling it repeatedly, even every
        /// frame, costs no more than reading the field directly.
        /// </summary>
        public FieldSettingAsset GetSetting06()
        {
            return setting;
        }

        public void SetSettingAndName09(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        public void SetSettingAndName10(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        public FieldSettingAsset GetSetting07()
        {
            return setting;
        }

        public void SetSettingAndName11(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        public void SetSettingAndName12(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        public void SetSettingAndName13(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        public void SetSettingAndName14(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        /// <summary>
        /// MemberwiseClone works on the runtime type, so if a subclass adds fields of its own, this
        /// copy carries those fields as well as the two declared here.
        /// </summary>
        public object CreateShallowCopy04()
        {
            return MemberwiseClone();
        }

        public void SetSettingAndName15(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        public FieldSettingAsset GetSetting08()
        {
            return setting;
        }

        public object CreateShallowCopy05()
        {
            return MemberwiseClone();
        }

        public void SetSettingAndName16(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        public void SetSettingAndName17(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        /// <summary>
        /// MemberwiseClone does not run any constructor, so constructor logic a subclass might add
        /// is skipped for the copy and only the field values are duplicated.
        /// </summary>
        public object CreateShallowCopy06()
        {
            return MemberwiseClone();
        }

        public void SetSettingAndName18(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        public void SetSettingAndName19(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        /// <summary>
        /// This is the ICloneable.Clone implementation, so code that holds the instance as
        /// ICloneable ends up here. It returns object, like the CreateShallowCopy methods, so
        /// callers cast back with (FiledSettingBase)Clone(), and the result is the same kind of
        /// field-by-field duplicate.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        public object CreateShallowCopy07()
        {
            return MemberwiseClone();
        }

        public object CreateShallowCopy08()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// A value written by any SetSettingAndName method is returned by every GetSetting method
        /// on the same instance. Copies made before that write still hold the earlier value.
        /// </summary>
        public FieldSettingAsset GetSetting09()
        {
            return setting;
        }

        public void SetSettingAndName20(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        public FieldSettingAsset GetSetting10()
        {
            return setting;
        }

        public void SetSettingAndName21(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        public object CreateShallowCopy09()
        {
            return MemberwiseClone();
        }

        public void SetSettingAndName22(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        public FieldSettingAsset GetSetting11()
        {
            return setting;
        }

        public void SetSettingAndName23(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        public void SetSettingAndName24(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        public FieldSettingAsset GetSetting12()
        {
            return setting;
        }

        public void SetSettingAndName25(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        public FieldSettingAsset GetSetting13()
        {
            return setting;
        }

        /// <summary>
        /// A copy taken here freezes the name and setting as they stand at the moment of the call.
        /// Example: copy while the name is "x", then rename the original to "y"; the copy's
        /// filedName still reads "x".
        /// </summary>
        public object CreateShallowCopy10()
        {
            return MemberwiseClone();
        }

        public void SetSettingAndName26(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        public FieldSettingAsset GetSetting14()
        {
            return setting;
        }

        public object CreateShallowCopy11()
        {
            return MemberwiseClone();
        }

        public void SetSettingAndName27(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        public FieldSettingAsset GetSetting15()
        {
            return setting;
        }

        public object CreateShallowCopy12()
        {
            return MemberwiseClone();
        }

        public void SetSettingAndName28(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        public void SetSettingAndName29(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        public object CreateShallowCopy13()
        {
            return MemberwiseClone();
        }

        public FieldSettingAsset GetSetting16()
        {
            return setting;
        }

        /// <summary>
        /// Each call produces a new, distinct object. Two calls give two copies for which
        /// ReferenceEquals is false, even though their fields hold equal values.
        /// </summary>
        public object CreateShallowCopy14()
        {
            return MemberwiseClone();
        }

        public object CreateShallowCopy15()
        {
            return MemberwiseClone();
        }

        public object CreateShallowCopy16()
        {
            return MemberwiseClone();
        }

        public FieldSettingAsset GetSetting17()
        {
            return setting;
        }

        public void SetSettingAndName30(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        public void SetSettingAndName31(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        public FieldSettingAsset GetSetting18()
        {
            return setting;
        }

        public object CreateShallowCopy17()
        {
            return MemberwiseClone();
        }

        public FieldSettingAsset GetSetting19()
        {
            return setting;
        }

        public FieldSettingAsset GetSetting20()
        {
            return setting;
        }

        public object CreateShallowCopy18()
        {
            return MemberwiseClone();
        }

        public void SetSettingAndName32(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        public void SetSettingAndName33(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        public void SetSettingAndName34(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        /// <summary>
        /// The declared return type is object, so a wrong cast such as
        /// (string)CreateShallowCopy19() compiles but throws InvalidCastException at run time.
        /// </summary>
        public object CreateShallowCopy19()
        {
            return MemberwiseClone();
        }

        public object CreateShallowCopy20()
        {
            return MemberwiseClone();
        }

        public object CreateShallowCopy21()
        {
            return MemberwiseClone();
        }

        public FieldSettingAsset GetSetting21()
        {
            return setting;
        }

        public void SetSettingAndName35(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        public void SetSettingAndName36(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        public FieldSettingAsset GetSetting22()
        {
            return setting;
        }

        public void SetSettingAndName37(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        public void SetSettingAndName38(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        public FieldSettingAsset GetSetting23()
        {
            return setting;
        }

        public void SetSettingAndName39(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        public object CreateShallowCopy22()
        {
            return MemberwiseClone();
        }
        /// <summary>
        /// Writes are last-writer-wins, with no merging. SetSettingAndName40(A, "a") followed by
        /// SetSettingAndName01(B, null) leaves B with a null name.
        /// </summary>
        public void SetSettingAndName40(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        public object CreateShallowCopy23()
        {
            return MemberwiseClone();
        }

        public object CreateShallowCopy24()
        {
            return MemberwiseClone();
        }

        public object CreateShallowCopy25()
        {
            return MemberwiseClone();
        }

        public void SetSettingAndName41(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        public object CreateShallowCopy26()
        {
            return MemberwiseClone();
        }

        public FieldSettingAsset GetSetting24()
        {
            return setting;
        }

        public void SetSettingAndName42(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        public object CreateShallowCopy27()
        {
            return MemberwiseClone();
        }

        public void SetSettingAndName43(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        /// <summary>
        /// The copy holds whatever filedName held, null included, because MemberwiseClone copies
        /// values without inspecting them.
        /// </summary>
        public object CreateShallowCopy28()
        {
            return MemberwiseClone();
        }

        public object CreateShallowCopy29()
        {
            return MemberwiseClone();
        }

        public void SetSettingAndName44(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        public object CreateShallowCopy30()
        {
            return MemberwiseClone();
        }

        public object CreateShallowCopy31()
        {
            return MemberwiseClone();
        }

        public object CreateShallowCopy32()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Reading never changes the instance, so any GetSetting method, called any number of times
        /// in any order, returns the same value until a setter runs.
        /// </summary>
        public FieldSettingAsset GetSetting25()
        {
            return setting;
        }

        public FieldSettingAsset GetSetting26()
        {
            return setting;
        }

        public FieldSettingAsset GetSetting27()
        {
            return setting;
        }

        public FieldSettingAsset GetSetting28()
        {
            return setting;
        }

        public object CreateShallowCopy33()
        {
            return MemberwiseClone();
        }

        public object CreateShallowCopy34()
        {
            return MemberwiseClone();
        }

        public object CreateShallowCopy35()
        {
            return MemberwiseClone();
        }

        public FieldSettingAsset GetSetting29()
        {
            return setting;
        }

        public object CreateShallowCopy36()
        {
            return MemberwiseClone();
        }

        public object CreateShallowCopy37()
        {
            return MemberwiseClone();
        }

        public object CreateShallowCopy38()
        {
            return MemberwiseClone();
        }

        public FieldSettingAsset GetSetting30()
        {
            return setting;
        }

        public FieldSettingAsset GetSetting31()
        {
            return setting;
        }

        public FieldSettingAsset GetSetting32()
        {
            return setting;
        }

        /// <summary>
        /// There is no equality check or change notification, so writing the pair that is already
        /// held still performs both assignments, and nothing else is told that the fields were
        /// written.
        /// </summary>
        public void SetSettingAndName45(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        public void SetSettingAndName46(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        public void SetSettingAndName47(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        public void SetSettingAndName48(FieldSettingAsset settingAsset, string settingName)
        {
            setting = settingAsset;
            filedName = settingName;
        }

        /// <summary>
        /// On the same instance this gives the same result as GetSetting01 and every other
        /// GetSetting method.
        /// </summary>
        public FieldSettingAsset GetSetting33()
        {
            return setting;
        }
    }

    /// <summary>
    /// Declaring this as its own Serializable class gives fields a concrete, non-generic type to
    /// use, instead of repeating the generic form at each use. Keys are strings and values are
    /// Unity AudioMixerGroup references. The body is empty, so all behaviour comes from
    /// SerializableDictionary.
    /// </summary>
    [Serializable]
    public class AudioMixerSerialized : SerializableDictionary<string, UnityEngine.Audio.AudioMixerGroup> {}

    /// <summary>
    /// Follows the same pattern with string keys and int values, and adds no members of its own.
    /// </summary>
    [Serializable]
    public class IntSerialized : SerializableDictionary<string, int> {}

    /// <summary>
    /// Follows the same pattern with string keys and string values. Since both types are string,
    /// only argument order tells keys from values at a call site.
    /// </summary>
    [Serializable]
    public class StringSerialized : SerializableDictionary<string, string> {}
}
