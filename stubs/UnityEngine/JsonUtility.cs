// Stand-in for Unity's UnityEngine.JsonUtility (engine not available here): Unity's field rules on System.Text.Json.
// A field that refers to an asset may name it by its Resources path: that is how the game's data files refer to each other.
using System;
using System.Buffers;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace UnityEngine
{
    public static class JsonUtility
    {
        // Unity stops serializing nested serializable objects after 10 levels.
        private const int MaxDepth = 10;

        private enum Kind { Unsupported, Bool, Integer, Single, Double, Char, String, Enum, UnityObject, List, Array, Composite }

        private static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();

        private static readonly HashSet<string> stopTypes = new HashSet<string>
        {
            "UnityEngine.Object", "UnityEngine.ScriptableObject", "UnityEngine.MonoBehaviour",
            "UnityEngine.Behaviour", "UnityEngine.Component", "System.Object", "System.ValueType", "System.Enum",
        };

        private static readonly JsonDocumentOptions readOptions = new JsonDocumentOptions
        {
            AllowTrailingCommas = true,
            CommentHandling = JsonCommentHandling.Skip,
        };

        public static string ToJson(object obj)
        {
            return ToJson(obj, false);
        }

        public static string ToJson(object obj, bool prettyPrint)
        {
            if (obj == null)
            {
                return "";
            }
            Type type = obj.GetType();
            if (IsUnityObject(type) && !IsScriptType(type))
            {
                throw new ArgumentException("JsonUtility.ToJson does not support engine types.");
            }
            var buffer = new ArrayBufferWriter<byte>();
            var options = new JsonWriterOptions
            {
                Indented = prettyPrint,
                IndentSize = 4,
                NewLine = "\n",
                Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
            };
            using (var writer = new Utf8JsonWriter(buffer, options))
            {
                WriteObject(writer, obj, type, 0);
            }
            return Encoding.UTF8.GetString(buffer.WrittenSpan);
        }

        public static T FromJson<T>(string json)
        {
            object result = FromJson(json, typeof(T));
            return result == null ? default : (T)result;
        }

        public static object FromJson(string json, Type type)
        {
            if (string.IsNullOrEmpty(json))
            {
                return null;
            }
            if (type == null)
            {
                throw new ArgumentNullException(nameof(type));
            }
            if (type.IsAbstract || type.IsInterface || IsUnityObject(type))
            {
                throw new ArgumentException("Cannot deserialize JSON to new instances of type '" + type.Name + ".'");
            }
            return Read(json, null, type);
        }

        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            if (string.IsNullOrEmpty(json))
            {
                return;
            }
            if (objectToOverwrite == null)
            {
                throw new ArgumentNullException(nameof(objectToOverwrite));
            }
            Read(json, objectToOverwrite, objectToOverwrite.GetType());
        }

        // ---- field discovery ----

        private static FieldInfo[] GetSerializedFields(Type type)
        {
            lock (fieldCache)
            {
                if (fieldCache.TryGetValue(type, out FieldInfo[] cached))
                {
                    return cached;
                }
            }
            var chain = new List<Type>();
            for (Type t = type; t != null && !stopTypes.Contains(t.FullName ?? ""); t = t.BaseType)
            {
                chain.Add(t);
            }
            chain.Reverse(); // Unity writes base-class fields first.
            var fields = new List<FieldInfo>();
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            foreach (Type t in chain)
            {
                foreach (FieldInfo f in t.GetFields(flags))
                {
                    if (f.IsStatic || f.IsLiteral || f.IsInitOnly || f.IsNotSerialized)
                    {
                        continue;
                    }
                    if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), true))
                    {
                        continue;
                    }
                    if (IsSupportedField(f.FieldType))
                    {
                        fields.Add(f);
                    }
                }
            }
            FieldInfo[] result = fields.ToArray();
            lock (fieldCache)
            {
                fieldCache[type] = result;
            }
            return result;
        }

        private static bool IsSupportedField(Type type)
        {
            Kind kind = GetKind(type);
            if (kind == Kind.List || kind == Kind.Array)
            {
                Kind element = GetKind(ElementType(type));
                return element != Kind.Unsupported && element != Kind.List && element != Kind.Array;
            }
            return kind != Kind.Unsupported;
        }

        private static Kind GetKind(Type type)
        {
            if (type.IsEnum)
            {
                return Kind.Enum;
            }
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Boolean:
                    return Kind.Bool;
                case TypeCode.SByte:
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                    return Kind.Integer;
                case TypeCode.Single:
                    return Kind.Single;
                case TypeCode.Double:
                    return Kind.Double;
                case TypeCode.Char:
                    return Kind.Char;
                case TypeCode.String:
                    return Kind.String;
            }
            if (type.IsArray)
            {
                return type.IsSZArray ? Kind.Array : Kind.Unsupported;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                return Kind.List;
            }
            if (IsUnityObject(type))
            {
                return Kind.UnityObject;
            }
            return IsSerializableComposite(type) ? Kind.Composite : Kind.Unsupported;
        }

        private static bool IsSerializableComposite(Type type)
        {
            if (type.IsPrimitive || type.IsPointer || type.IsByRef || type.IsInterface || type.IsAbstract
                || type.ContainsGenericParameters || typeof(Delegate).IsAssignableFrom(type))
            {
                return false;
            }
            string ns = type.Namespace ?? "";
            if (ns == "System" || ns.StartsWith("System.", StringComparison.Ordinal))
            {
                return false; // Dictionary, DateTime, Nullable, decimal, ... are not serialized by Unity.
            }
            // Engine structs (Vector3, Color, ...) are serialized by Unity even if a stand-in omits [Serializable].
            return (type.Attributes & TypeAttributes.Serializable) != 0 || (type.IsValueType && ns == "UnityEngine");
        }

        private static Type ElementType(Type type)
        {
            return type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
        }

        private static bool IsUnityObject(Type type)
        {
            return HasBase(type, "UnityEngine.Object");
        }

        private static bool IsScriptType(Type type)
        {
            return HasBase(type, "UnityEngine.MonoBehaviour") || HasBase(type, "UnityEngine.ScriptableObject");
        }

        private static bool HasBase(Type type, string fullName)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                if (t.FullName == fullName)
                {
                    return true;
                }
            }
            return false;
        }

        private static object CreateInstance(Type type)
        {
            if (type.IsValueType || type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
            {
                return Activator.CreateInstance(type, nonPublic: true);
            }
            return RuntimeHelpers.GetUninitializedObject(type);
        }

        /// <summary>As Unity's serializer does when it creates a script object: every serialized string, list,
        /// array and serializable class field that is null gets an empty value.</summary>
        internal static void FillDefaults(object obj, int depth = 0)
        {
            if (depth >= MaxDepth)
            {
                return;
            }
            foreach (FieldInfo f in GetSerializedFields(obj.GetType()))
            {
                if (f.FieldType.IsValueType || f.GetValue(obj) != null)
                {
                    continue;
                }
                switch (GetKind(f.FieldType))
                {
                    case Kind.String:
                        f.SetValue(obj, "");
                        break;
                    case Kind.List:
                        f.SetValue(obj, Activator.CreateInstance(f.FieldType));
                        break;
                    case Kind.Array:
                        f.SetValue(obj, Array.CreateInstance(f.FieldType.GetElementType(), 0));
                        break;
                    case Kind.Composite:
                        object nested = CreateInstance(f.FieldType);
                        FillDefaults(nested, depth + 1);
                        f.SetValue(obj, nested);
                        break;
                }
            }
        }

        // ---- writing ----

        private static void WriteObject(Utf8JsonWriter writer, object obj, Type type, int depth)
        {
            (obj as ISerializationCallbackReceiver)?.OnBeforeSerialize();
            writer.WriteStartObject();
            foreach (FieldInfo f in GetSerializedFields(type))
            {
                Kind kind = GetKind(f.FieldType);
                bool nested = kind == Kind.Composite
                    || ((kind == Kind.List || kind == Kind.Array) && GetKind(ElementType(f.FieldType)) == Kind.Composite);
                if (nested && depth >= MaxDepth)
                {
                    continue;
                }
                writer.WritePropertyName(f.Name);
                WriteValue(writer, f.GetValue(obj), f.FieldType, kind, depth);
            }
            writer.WriteEndObject();
        }

        private static void WriteValue(Utf8JsonWriter writer, object value, Type type, Kind kind, int depth)
        {
            switch (kind)
            {
                case Kind.Bool:
                    writer.WriteBooleanValue((bool)value);
                    break;
                case Kind.Integer:
                case Kind.Enum:
                    if (Type.GetTypeCode(type) == TypeCode.UInt64)
                    {
                        writer.WriteNumberValue(Convert.ToUInt64(value, CultureInfo.InvariantCulture));
                    }
                    else
                    {
                        writer.WriteNumberValue(Convert.ToInt64(value, CultureInfo.InvariantCulture));
                    }
                    break;
                case Kind.Single:
                    WriteFloat(writer, (float)value);
                    break;
                case Kind.Double:
                    WriteFloat(writer, (double)value);
                    break;
                case Kind.Char:
                    writer.WriteNumberValue((int)(char)value);
                    break;
                case Kind.String:
                    writer.WriteStringValue((string)value ?? "");
                    break;
                case Kind.UnityObject:
                    writer.WriteStartObject();
                    // Every object reference, set or null, is written with instance ID 0 in this
                    // stub, whereas Unity writes the referenced object's own instance ID and uses
                    // 0 only for a null reference.
                    writer.WriteNumber("instanceID", 0);
                    writer.WriteEndObject();
                    break;
                case Kind.List:
                case Kind.Array:
                    Type elementType = ElementType(type);
                    Kind elementKind = GetKind(elementType);
                    writer.WriteStartArray();
                    if (value != null)
                    {
                        foreach (object element in (IEnumerable)value)
                        {
                            WriteValue(writer, element, elementType, elementKind, depth);
                        }
                    }
                    writer.WriteEndArray();
                    break;
                case Kind.Composite:
                    WriteObject(writer, value ?? CreateInstance(type), type, depth + 1);
                    break;
            }
        }

        private static void WriteFloat(Utf8JsonWriter writer, double value)
        {
            if (double.IsNaN(value))
            {
                writer.WriteStringValue("NaN");
            }
            else if (double.IsInfinity(value))
            {
                writer.WriteStringValue(value > 0 ? "Infinity" : "-Infinity");
            }
            else
            {
                writer.WriteNumberValue(value);
            }
        }

        private static void WriteFloat(Utf8JsonWriter writer, float value)
        {
            if (float.IsFinite(value))
            {
                writer.WriteNumberValue(value); // shortest round-trip form, invariant culture
            }
            else
            {
                WriteFloat(writer, (double)value);
            }
        }

        // ---- reading ----

        private static object Read(string json, object target, Type type)
        {
            JsonDocument document;
            try
            {
                document = JsonDocument.Parse(json, readOptions);
            }
            catch (JsonException e)
            {
                throw new ArgumentException("JSON parse error: " + e.Message, e);
            }
            using (document)
            {
                if (document.RootElement.ValueKind != JsonValueKind.Object)
                {
                    throw new ArgumentException("JSON must represent an object type.");
                }
                target ??= CreateInstance(type);
                ReadObject(document.RootElement, target, type);
                return target;
            }
        }

        // Populates target (a class instance or a boxed struct) from a JSON object.
        private static void ReadObject(JsonElement json, object target, Type type)
        {
            ReadFields(json, target, type);
            (target as ISerializationCallbackReceiver)?.OnAfterDeserialize();
        }

        private static void ReadFields(JsonElement json, object target, Type type)
        {
            foreach (FieldInfo f in GetSerializedFields(type))
            {
                if (!json.TryGetProperty(f.Name, out JsonElement value))
                {
                    continue; // missing keys keep the current value
                }
                Kind kind = GetKind(f.FieldType);
                object current = kind == Kind.Composite ? f.GetValue(target) : null;
                if (TryReadValue(value, f.FieldType, kind, current, out object result))
                {
                    f.SetValue(target, result);
                }
            }
        }

        // Mismatched JSON values are ignored (the field keeps its value), as in Unity.
        private static bool TryReadValue(JsonElement json, Type type, Kind kind, object current, out object result)
        {
            result = null;
            switch (kind)
            {
                case Kind.Bool:
                    if (json.ValueKind == JsonValueKind.True || json.ValueKind == JsonValueKind.False)
                    {
                        result = json.GetBoolean();
                        return true;
                    }
                    return false;
                case Kind.Integer:
                    result = TryGetIntegral(json, out decimal integer) ? ConvertIntegral(integer, type) : null;
                    return result != null;
                case Kind.Enum:
                    if (TryGetIntegral(json, out decimal number))
                    {
                        object underlying = ConvertIntegral(number, Enum.GetUnderlyingType(type));
                        result = underlying == null ? null : Enum.ToObject(type, underlying);
                    }
                    else if (json.ValueKind == JsonValueKind.String && Enum.TryParse(type, json.GetString(), false, out object parsed))
                    {
                        result = parsed;
                    }
                    return result != null;
                case Kind.Single:
                    if (json.ValueKind == JsonValueKind.Number && json.TryGetSingle(out float single))
                    {
                        result = single;
                    }
                    else if (TryGetNamedFloat(json, out double named))
                    {
                        result = (float)named;
                    }
                    return result != null;
                case Kind.Double:
                    if (json.ValueKind == JsonValueKind.Number && json.TryGetDouble(out double d))
                    {
                        result = d;
                    }
                    else if (TryGetNamedFloat(json, out double named))
                    {
                        result = named;
                    }
                    return result != null;
                case Kind.Char:
                    if (TryGetIntegral(json, out decimal code))
                    {
                        object c = ConvertIntegral(code, typeof(ushort));
                        result = c == null ? null : (object)(char)(ushort)c;
                    }
                    else if (json.ValueKind == JsonValueKind.String)
                    {
                        string s = json.GetString();
                        result = s.Length == 1 ? (object)s[0] : null;
                    }
                    return result != null;
                case Kind.String:
                    if (json.ValueKind == JsonValueKind.String)
                    {
                        result = json.GetString();
                    }
                    return result != null;
                case Kind.List:
                case Kind.Array:
                    if (json.ValueKind != JsonValueKind.Array)
                    {
                        return false;
                    }
                    Type elementType = ElementType(type);
                    Kind elementKind = GetKind(elementType);
                    var items = new List<object>();
                    foreach (JsonElement item in json.EnumerateArray())
                    {
                        items.Add(TryReadValue(item, elementType, elementKind, null, out object element) ? element : DefaultElement(elementType, elementKind));
                    }
                    if (kind == Kind.Array)
                    {
                        Array array = Array.CreateInstance(elementType, items.Count);
                        for (int i = 0; i < items.Count; i++)
                        {
                            array.SetValue(items[i], i);
                        }
                        result = array;
                    }
                    else
                    {
                        var list = (IList)Activator.CreateInstance(type);
                        foreach (object item in items)
                        {
                            list.Add(item);
                        }
                        result = list;
                    }
                    return true;
                case Kind.Composite:
                    if (json.ValueKind != JsonValueKind.Object)
                    {
                        return false;
                    }
                    result = current ?? CreateInstance(type);
                    ReadObject(json, result, type);
                    return true;
                case Kind.UnityObject:
                    // The stand-in's asset files name a referenced asset by its Resources path; Unity's
                    // {"instanceID":…} references cannot be resolved and leave the field as it is.
                    if (json.ValueKind != JsonValueKind.String || string.IsNullOrEmpty(json.GetString()))
                    {
                        return false;
                    }
                    result = Resources.Load(json.GetString(), type);
                    return result != null;
            }
            return false;
        }

        private static object DefaultElement(Type type, Kind kind)
        {
            if (kind == Kind.String)
            {
                return "";
            }
            return type.IsValueType || kind == Kind.Composite ? CreateInstance(type) : null;
        }

        private static bool TryGetNamedFloat(JsonElement json, out double value)
        {
            value = 0;
            if (json.ValueKind != JsonValueKind.String)
            {
                return false;
            }
            switch (json.GetString())
            {
                case "NaN":
                    value = double.NaN;
                    return true;
                case "Infinity":
                    value = double.PositiveInfinity;
                    return true;
                case "-Infinity":
                    value = double.NegativeInfinity;
                    return true;
            }
            return false;
        }

        // Accepts integer JSON numbers and integral floats such as 3.0 or 1e3.
        private static bool TryGetIntegral(JsonElement json, out decimal value)
        {
            value = 0;
            if (json.ValueKind != JsonValueKind.Number)
            {
                return false;
            }
            if (json.TryGetInt64(out long l))
            {
                value = l;
                return true;
            }
            if (json.TryGetUInt64(out ulong u))
            {
                value = u;
                return true;
            }
            if (json.TryGetDecimal(out decimal d))
            {
                value = d;
                return d == decimal.Truncate(d);
            }
            return false;
        }

        // Returns null when the value does not fit the target integer type.
        private static object ConvertIntegral(decimal value, Type type)
        {
            try
            {
                switch (Type.GetTypeCode(type))
                {
                    case TypeCode.SByte: return (sbyte)value;
                    case TypeCode.Byte: return (byte)value;
                    case TypeCode.Int16: return (short)value;
                    case TypeCode.UInt16: return (ushort)value;
                    case TypeCode.Int32: return (int)value;
                    case TypeCode.UInt32: return (uint)value;
                    case TypeCode.Int64: return (long)value;
                    case TypeCode.UInt64: return (ulong)value;
                }
            }
            catch (OverflowException)
            {
            }
            return null;
        }
    }
}
