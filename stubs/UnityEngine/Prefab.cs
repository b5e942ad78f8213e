// Stand-in for Unity's prefab assets (engine not available here): a prefab is a plain description
// file under Resources, {"name", "active", "layer", "components": [{"type", "fields": {…}}], "children": […]};
// each component's fields are read as JsonUtility reads them; a field written "#Name" refers to the
// child object of that name (its component of the field's type), "#" to the object itself; other engine
// objects that the prefab held (a Text, a child object…) are blank placeholders.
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
            if (e.TryGetProperty("active", out JsonElement active) && active.ValueKind == JsonValueKind.False)
                go.SetActive(false);
            var childRefs = new List<(Component owner, FieldInfo field, string child)>();
            if (e.TryGetProperty("components", out JsonElement components))
                foreach (JsonElement c in components.EnumerateArray())
                {
                    Component component = go.AddComponent(TypeNamed(c.GetProperty("type").GetString()));
                    if (!c.TryGetProperty("fields", out JsonElement fields))
                        continue;
                    JsonUtility.FromJsonOverwrite(fields.GetRawText(), component);
                    foreach (JsonProperty f in fields.EnumerateObject())
                        if (f.Value.ValueKind == JsonValueKind.String && f.Value.GetString().StartsWith("#"))
                            childRefs.Add((component, component.GetType().GetField(f.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic), f.Value.GetString().Substring(1)));
                }
            if (e.TryGetProperty("children", out JsonElement children))
                foreach (JsonElement c in children.EnumerateArray())
                    BuildObject(c, go.transform);
            foreach (var (owner, field, child) in childRefs)
            {
                Transform target = child.Length == 0 ? go.transform : go.transform.Find(child);
                field.SetValue(owner, field.FieldType == typeof(GameObject) ? (object)target.gameObject : target.GetComponent(field.FieldType));
            }
            foreach (MonoBehaviour behaviour in go.GetComponents<MonoBehaviour>())
                EngineLoop.FillBlankReferences(behaviour);
            return go;
        }

        private static Type TypeNamed(string name)
        {
            return AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(t => t != null)
                ?? throw new ArgumentException("Prefab component type not found: " + name);
        }
    }
}
