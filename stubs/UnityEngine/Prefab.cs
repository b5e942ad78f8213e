// Stand-in for Unity's prefab assets (engine not available here): a prefab is a plain description
// file under Resources, {"name", "active", "layer", "tag", "components": [{"type", "fields": {…}}], "children": […]};
// each component's fields are read as JsonUtility reads them; a field written "#Name" refers to the
// child object of that name (its component of the field's type), "#" to the object itself, and a list
// written ["#A", "#B"] to those children in that order, and one written null stays empty (a missing reference); other engine
// objects that the prefab held (a Text, a child object…) are blank placeholders. A component's "onClick":
// {"Field": "Method"} wires the button of its field (a Button, or an object holding one) to its method.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    internal static class Prefab
    {
        internal static GameObject Build(string json)
        {
            using (JsonDocument doc = JsonDocument.Parse(json))
            {
                GameObject root = BuildObject(doc.RootElement, null);
                return root;
            }
        }

        private static GameObject BuildObject(JsonElement e, Transform parent)
        {
            var go = new GameObject(e.TryGetProperty("name", out JsonElement n) ? n.GetString() : "Prefab");
            go.MarkAsset();
            go.transform.SetParent(parent, false);
            if (e.TryGetProperty("layer", out JsonElement layer))
                go.layer = LayerMask.NameToLayer(layer.GetString());
            if (e.TryGetProperty("tag", out JsonElement tag))
                go.tag = tag.GetString();
            if (e.TryGetProperty("active", out JsonElement active) && active.ValueKind == JsonValueKind.False)
                go.SetActive(false);
            var childRefs = new List<(Component owner, FieldInfo field, string child)>();
            var listRefs = new List<(Component owner, FieldInfo field, string[] children)>();
            var wires = new List<(Component owner, string field, string method)>();
            var emptyRefs = new List<(Component owner, FieldInfo field)>();
            if (e.TryGetProperty("components", out JsonElement components))
                foreach (JsonElement c in components.EnumerateArray())
                {
                    Component component = go.AddComponent(TypeNamed(c.GetProperty("type").GetString()));
                    if (c.TryGetProperty("onClick", out JsonElement onClick))
                        foreach (JsonProperty wire in onClick.EnumerateObject())
                            wires.Add((component, wire.Name, wire.Value.GetString()));
                    if (!c.TryGetProperty("fields", out JsonElement fields))
                        continue;
                    JsonUtility.FromJsonOverwrite(fields.GetRawText(), component);
                    foreach (JsonProperty f in fields.EnumerateObject())
                        if (f.Value.ValueKind == JsonValueKind.String && f.Value.GetString().StartsWith("#"))
                            childRefs.Add((component, component.GetType().GetField(f.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic), f.Value.GetString().Substring(1)));
                        else if (f.Value.ValueKind == JsonValueKind.Null)
                            emptyRefs.Add((component, component.GetType().GetField(f.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)));
                        else if (f.Value.ValueKind == JsonValueKind.Array && f.Value.GetArrayLength() > 0 && f.Value.EnumerateArray().All(v => v.ValueKind == JsonValueKind.String && v.GetString().StartsWith("#")))
                            listRefs.Add((component, component.GetType().GetField(f.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic), f.Value.EnumerateArray().Select(v => v.GetString().Substring(1)).ToArray()));
                }
            if (e.TryGetProperty("children", out JsonElement children))
                foreach (JsonElement c in children.EnumerateArray())
                    BuildObject(c, go.transform);
            foreach (var (owner, field, child) in childRefs)
            {
                Transform target = child.Length == 0 ? go.transform : go.transform.Find(child);
                field.SetValue(owner, field.FieldType == typeof(GameObject) ? (object)target.gameObject : target.GetComponent(field.FieldType));
            }
            foreach (var (owner, field, names) in listRefs)
            {
                Type element = field.FieldType.IsArray ? field.FieldType.GetElementType() : field.FieldType.GetGenericArguments()[0];
                Array items = Array.CreateInstance(element, names.Length);
                for (int i = 0; i < names.Length; i++)
                {
                    Transform target = names[i].Length == 0 ? go.transform : go.transform.Find(names[i]);
                    items.SetValue(element == typeof(GameObject) ? (object)target.gameObject : target.GetComponent(element), i);
                }
                field.SetValue(owner, field.FieldType.IsArray ? items : Activator.CreateInstance(field.FieldType, items));
            }
            foreach (MonoBehaviour behaviour in go.GetComponents<MonoBehaviour>())
                EngineLoop.FillBlankReferences(behaviour);
            foreach (var (owner, field, method) in wires)
                UI.Button.Wire(owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner), owner, method);
            foreach (var (owner, field) in emptyRefs)
                field.SetValue(owner, null);
            return go;
        }

        private static Type TypeNamed(string name)
        {
            return AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(t => t != null)
                ?? throw new ArgumentException("Prefab component type not found: " + name);
        }
    }
}
