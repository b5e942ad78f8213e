// Stand-in for Unity's layers (engine not available here): the project's layer names get numbers on first use.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct LayerMask
    {
        private static readonly List<string> names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "" };

        public int value;

        public static implicit operator int(LayerMask mask) { return mask.value; }

        public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }

        public static int NameToLayer(string layerName)
        {
            if (string.IsNullOrEmpty(layerName))
                return -1;
            // An unknown name is added and given the next index here; Unity returns -1 for an
            // undefined layer.
            if (!names.Contains(layerName))
                names.Add(layerName);
            return names.IndexOf(layerName);
        }

        public static string LayerToName(int layer)
        {
            return layer >= 0 && layer < names.Count ? names[layer] : string.Empty;
        }

        public static int GetMask(params string[] layerNames)
        {
            int mask = 0;
            foreach (string layerName in layerNames)
                mask |= 1 << NameToLayer(layerName);
            return mask;
        }
    }
}
